/*
 * Shows an enter button while an object tagged "Player" keeps touching this vehicle and hides it
 * when any contact ends. Drive_On enables the RCC car controller and the vehicle's first child
 * object.
 */
using UnityEngine;

public class TPS_Player_Drive : MonoBehaviour {
	public GameObject enter_button;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionStay(Collision player)
	{
		if (player.gameObject.tag == "Player") 
		{
			enter_button.SetActive (true);
		}
	}
	void OnCollisionExit()
	{
		enter_button.SetActive (false);
	}
	public void Drive_On()
	{
		this.gameObject.GetComponent<RCC_CarControllerV3> ().enabled = true;
		this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
	}
}
