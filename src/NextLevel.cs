/*
 * Loads the Play2 scene when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coli)
    {
        if (coli.gameObject.tag == "Player")
        {
            Application.LoadLevel("Play2");
        }
    }
}
