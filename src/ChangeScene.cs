using UnityEngine;

public class ChangeScene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Loads Play2 when a Player-tagged object enters this trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "Player")
        {
            Application.LoadLevel("Play2");
        }
    }
}
