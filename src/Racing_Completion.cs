/*
 * Race finish line that appears only after a level-dependent delay and decides the outcome from
 * whichever collider enters it first. After one second it reports a win or a loss to the panel
 * handler, and a win also saves score and racing progress.
 */
using UnityEngine;

public class Racing_Completion : MonoBehaviour {
	public Panel_Handler panel_handler_Obj;
	public GameObject Animated_Camera;
	bool decided;
	// Use this for initialization
	void Start () {
		gameObject.SetActive (false);
		Animated_Camera.SetActive (false);
		// Delay before the line appears: 60 s for level 3, 100 s for level 4, 110 s for level 5,
		// and 45 s for any other value, including an unset key.
		if(PlayerPrefs.GetInt("Rac_Level_is")==3)
		{
			Invoke ("finish", 60f);
		}
		else if(PlayerPrefs.GetInt("Rac_Level_is")==4)
		{
			Invoke ("finish", 100f);
		}
		else if(PlayerPrefs.GetInt("Rac_Level_is")==5)
		{
			Invoke ("finish", 110f);
		}
		else
		{
			Invoke ("finish", 45f);
		}
	}
	void finish()
	{
		gameObject.SetActive (true);
	}
	void Complete()
	{
		Compolete_Race ();
		panel_handler_Obj.Racc_Comp_fun ();
	}
	void Fail_Race()
	{
		panel_handler_Obj.Rac_FAil_Fun ();
	}
	void OnTriggerEnter(Collider col)
	{
		// Only the first collider to enter decides; later entries, even by the player, are
		// ignored.
		if (decided)
			return;
		decided = true;
		print ("Jordan ");
		Animated_Camera.SetActive (true);
		if(col.tag=="Player")
		{
			Invoke ("Complete", 1f);
		}
		else
		{
			Invoke ("Fail_Race", 1f);
		}
	}
	void Compolete_Race()
	{
		
		// Each win adds 500 to the saved score, then raises the completed count to the current
		// level only if lower, so winning level 2 with a count of 4 keeps 4.
		PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		if(PlayerPrefs.GetInt("Rac_Level_is")==1)
		{
			if(PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") <1)
			{
				PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 1);
			}
		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==2)
		{
			if(PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") <2)
			{
				PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 2);
			}

		}

		if(PlayerPrefs.GetInt("Rac_Level_is")==3)
		{
			if(PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 3)
			{

				PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 3);
			}

		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==4)
		{
			if(PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 4)
			{

				PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 4);
			}

		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==5)
		{
			if(PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp") < 5)
			{
				PlayerPrefs.SetInt ("Racing_num_Of_Level_Comp", 5);
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
