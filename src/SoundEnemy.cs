/*
 * Enemy sound effect identifiers; by declaration order Die is 0 and Die2 is 6.
 */
using UnityEngine;
public enum SoundEnemy{
	Die,
	Boom,
	Fire,
	Rocket,
	TankNo,
	Die1,
	Die2,
}
