/*
 * Scrolls this object left each frame at the static speed, which ReadyPlayer sets (0 at start,
 * then 0.8, then 7). Children 0 and 1 animate at 0.6 speed and switch to 2 once speed equals
 * exactly 7.
 */
using UnityEngine;

public class mainPlayer : MonoBehaviour
{
    public static float speed;
    // Use this for initialization
    void Start()
    {
        transform.GetChild(0).gameObject.GetComponent<Animator>().speed = 0.6f;
        transform.GetChild(1).gameObject.GetComponent<Animator>().speed = 0.6f;
        speed = 0;
    }

	// Update is called once per frame
	void Update()
	{
		transform.Translate(Vector3.left * speed * Time.deltaTime);
		if(speed == 7)
		{
			transform.GetChild(0).gameObject.GetComponent<Animator>().speed = 2f;
			transform.GetChild(1).gameObject.GetComponent<Animator>().speed = 2f;
		}
	}
}
