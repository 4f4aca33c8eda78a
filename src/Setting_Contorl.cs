/*
 * Switches the driving control scheme. Steering, Tilt and Button each mark one of three local
 * flags and set the two matching flags on the shared RCCCarControllerV2.Rcc_car before calling its
 * Set_Controle, then hide the control panel. Button mode sets both controller flags to false.
 */
using UnityEngine;

public class Setting_Contorl : MonoBehaviour {
    
    public GameObject Control_panel;

	public bool steering_Var=false,Tilt_Var=false,Button_var=true;

	public RCCCarControllerV2 setcontrol;

	/// <summary>
	/// Restores button mode on every scene start, whatever values the inspector held.
	/// </summary>
	void Start () {

		steering_Var = false;
		Tilt_Var = false;
		Button_var = true;
	}

	public void Sad_Emoji()
	{
	
	
	
	}

    public void Seting()
    {
		Control_panel.SetActive (true);


    }

	public void Steering()
	{
		steering_Var = true;
		Tilt_Var = false;
		Button_var = false;
		RCCCarControllerV2.Rcc_car.steeringWheelControl = true;
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = false;
		RCCCarControllerV2.Rcc_car.Set_Controle();
		Control_panel.SetActive (false);

	}
	public void Tilt()
	{
		steering_Var = false;
		Tilt_Var = true;
		Button_var = false;
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = true;
		RCCCarControllerV2.Rcc_car.steeringWheelControl = false;
		RCCCarControllerV2.Rcc_car.Set_Controle();
		Control_panel.SetActive (false);
	}
	public void Button()
	{
		steering_Var = false;
		Tilt_Var = false;
		Button_var = true;
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = false;
		RCCCarControllerV2.Rcc_car.steeringWheelControl = false;
		RCCCarControllerV2.Rcc_car.Set_Controle();
		Control_panel.SetActive (false);
	}

	void Update()
	{

	}


}
