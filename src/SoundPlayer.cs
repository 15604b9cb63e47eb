/*
 * Player sound effect identifiers, numbered 0 (Fire) through 3 (NemBom) by declaration order.
 */
using UnityEngine;
public enum SoundPlayer{
	Fire,
	Jumpt,
	Die,
	NemBom,
}
