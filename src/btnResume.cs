/*
 * Pulses the resume button between 0.5x0.7 at alpha 0.8 and 0.6x0.8 at full alpha, one second each
 * way, with ThuNho and PhongTo chaining each other. A click undoes PauseGame.Pause: it shows btn,
 * hides the Pau panel and restores timeScale to 1.
 */
using UnityEngine;

public class btnResume : MonoBehaviour
{
    public GameObject Pau, btn;
    // Use this for initialization
    void Start()
    {
        ThuNho();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void PhongTo()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.6f, "y", 0.8f, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "ThuNho"));
        iTween.ColorTo(gameObject, new Color(1, 1, 1, 1), 1);
    }

    void ThuNho()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.5f, "y", 0.7f, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "PhongTo"));
        iTween.ColorTo(gameObject, new Color(1, 1, 1, 0.8f), 1);
    }
    void OnMouseDown()
    {
        btn.gameObject.SetActive(true);
        Pau.gameObject.SetActive(false);
        Time.timeScale = 1;
    }
}
