/*
 * Activates the level object for the static level index chosen in the menu and moves the tractor
 * and the tps object onto that level's spawn markers. All three arrays are indexed by the same
 * level, so each needs one entry per level.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour {
	public static int level;
	public GameObject[] Levels, starting_point, tps_start;
	public GameObject tractor, tps;
	// Use this for initialization
	void Start () {
		Levels [level].SetActive (true);
		Starting_Points ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Starting_Points()
	{
		starting_point [level].SetActive (true);
		tps_start [level].SetActive (true);
		tractor.transform.position = starting_point [level].transform.position;
		tractor.transform.localRotation = starting_point [level].transform.localRotation;
		tps.transform.position = tps_start [level].transform.position;
		tps.transform.rotation = tps_start [level].transform.rotation;
	}
}
