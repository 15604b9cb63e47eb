/*
 * Pause hides btn, shows the Pau panel and freezes time with timeScale 0; btnResume reverses all
 * three.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
    public GameObject Pau, btn;
    // Use this for initialization
    void Start()
    {

    }

    public void Pause()
    {
        btn.gameObject.SetActive(false);
        Pau.gameObject.SetActive(true);
        Time.timeScale = 0;
    }

}
