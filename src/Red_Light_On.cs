using UnityEngine;

public class Red_Light_On : MonoBehaviour {
	public Trafic_Signel_New Red_LIGHT;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		// Only an object tagged "Player" turns the light red. Other cars entering the trigger
		// leave it unchanged.
		if(col.gameObject.tag=="Player")
		{
			Red_LIGHT.REd_On ();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
