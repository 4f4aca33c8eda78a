/*
 * Wrappers for UI events that forward to the static Indicator instance, so the Indicator must have
 * run Start first; Brake_Light only turns the brake lights on.
 */
using UnityEngine;

public class Indicator_Bus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Left_Indicator(){
		Indicator.Indicator_Obj.Left ();
	}
    public void Right_Indicator()
    {
        Indicator.Indicator_Obj.Right();
    }
    public void Caution_Light()
    {
        Indicator.Indicator_Obj.Cation_New();
    }
    public void Wiper_fun()
    {
        Indicator.Indicator_Obj.Wriper_Function_Click();
    }

    public void Brake_Light()
    {
        Indicator.Indicator_Obj.Brake_on();
    }
}
