/*
 * Clicking this object opens the store page URL with Application.OpenURL.
 */
using UnityEngine;

public class rate1 : MonoBehaviour
{
	void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.minigame");
	}
}
