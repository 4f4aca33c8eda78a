/*
 * Loops a four-way signal: a red phase for 8 s, all yellow for 5 s, then green for 12 s, a 25 s
 * cycle that starts one second after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trafic_Signel_New : MonoBehaviour {

	public trafic_3_Signle Current,Oppsit_Signel,Left_Signel,Right_Signel;

	void Start ()
	{
		Invoke( "REd_On", 1);	


	}


	public void Red_Of_Yellow()
	{
		Current.S_Lights_off();
		Current.yellow ();
		Oppsit_Signel.yellow ();
		Left_Signel.yellow();
		Right_Signel.yellow();

		Invoke( "Yellow_Of_Green",5);	
	}
	public void Yellow_Of_Green()
	{
		Current.S_Lights_off();
		Current.Green ();
		Oppsit_Signel.Green();
		Left_Signel.RED ();
		Right_Signel.RED ();

		Invoke( "REd_On",12);	
	}
	public void REd_On()
	{
		// Cancelling all three pending calls lets REd_On restart the cycle when called from
		// outside, without stacking timers.
		CancelInvoke("Yellow_Of_Green");
		CancelInvoke( "REd_On");	
		CancelInvoke( "Red_Of_Yellow");	

		Current.S_Lights_off();
		Current.RED ();
	
		Oppsit_Signel.RED ();
		Left_Signel.Green();
		Right_Signel.Green();
		Invoke( "Red_Of_Yellow",8);	

		
	}

	void Update()
	{

	}
}
