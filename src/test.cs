using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Public so it can be picked as a handler in the Inspector, for example a Button's OnClick.
/// </summary>
public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void even(){
		
		Debug.Log ("hihi");
	}

	void hehe(){

		Debug.Log ("hehe");
	}

}
