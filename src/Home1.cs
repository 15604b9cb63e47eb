/*
 * On click, resets Time.timeScale to 1, undoing any pause, then loads StartGame.
 */
using UnityEngine;

public class Home1 : MonoBehaviour
{
	void OnMouseDown()
	{
		Time.timeScale = 1;
		Application.LoadLevel("StartGame");
	}
}
