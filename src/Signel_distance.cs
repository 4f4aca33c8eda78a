using UnityEngine;

/// <summary>
/// Empty component with no behaviour; attaching it to an object does nothing.
/// </summary>
public class Signel_distance : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
