/*
 * On touching a Finish-tagged object, nearly freezes time and flags completion.
 */
using UnityEngine;

public class Level_Complete : MonoBehaviour {

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Finish")
		{
			Time.timeScale = 0.01f;
			Game_Manager.complete = true;
		}
	}
}
