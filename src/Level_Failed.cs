using UnityEngine;

public class Level_Failed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Box")
		{
			// Game_Manager shows the failed panel on its next Update.
			Time.timeScale = 0.01f;
			Game_Manager.failed = true;	
		}
	}
}
