/*
 * Chooses which traffic objects are active when a level starts, based on the "Rac_Level_is",
 * "Free_mode" and "Level_is" keys; every group starts hidden via Level_5_traffic_Fasle.
 */
using UnityEngine;

public class Traffic_handler : MonoBehaviour {



	public GameObject[] Level_5_traffic;

	public GameObject Parent_Traffic,Signal_Free;

	// Use this for initialization
	void Start () {
		Signal_Free.SetActive (false);
		Level_5_traffic_Fasle ();
		// Race levels hide all traffic; free mode enables the parent, the signal and groups 0 to
		// 3.
		if (PlayerPrefs.GetInt ("Rac_Level_is") != 0) {
			Level_5_traffic_Fasle ();
			Parent_Traffic.SetActive (false);
		} else {

			if (PlayerPrefs.GetInt ("Free_mode") == 1) {
				Parent_Traffic.SetActive (true);
				Signal_Free.SetActive (true);
				Level_5_traffic [0].SetActive (true);
				Level_5_traffic [1].SetActive (true);
				Level_5_traffic [2].SetActive (true);
				Level_5_traffic [3].SetActive (true);

			} else {
				// Levels 4 to 9 enable only group Level_is - 4 (level 6 gives group 2) and leave
				// Parent_Traffic in its scene state; any other level enables Parent_Traffic
				// instead.
				if (PlayerPrefs.GetInt ("Level_is") == 4) {

					Level_5_traffic [0].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Level_is") == 5) {

					Level_5_traffic [1].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Level_is") == 6) {
					Level_5_traffic [2].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Level_is") == 7) {
					Level_5_traffic [3].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Level_is") == 8) {
					Level_5_traffic [4].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Level_is") == 9) {
					Level_5_traffic [5].SetActive (true);
				} else {
					Parent_Traffic.SetActive (true);
				}
		}
	}
	}

	void Level_5_traffic_Fasle()
	{
		for (int i = 0; i < Level_5_traffic.Length; i++) {
			Level_5_traffic [i].SetActive (false);

		}


	}

	// Update is called once per frame
	void Update () {
	
	}
}
