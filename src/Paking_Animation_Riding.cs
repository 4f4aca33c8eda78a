using UnityEngine;

/// <summary>
/// Holds canvas and camera references only. It has no behaviour of its own.
/// </summary>
public class Paking_Animation_Riding : MonoBehaviour {

	public GameObject Rc_Canvas;
	public GameObject Rc_canvas_2;
	public GameObject Camera_Anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
