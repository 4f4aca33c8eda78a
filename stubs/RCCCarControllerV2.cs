// Stand-in for the car-physics asset's car controller: no physics, it keeps the gear and the
// control mode that the scripts set.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static RCCCarControllerV2 Rcc_car;
	public bool steeringWheelControl, useAccelerometerForSteer;
	/// <summary>"P", "R" or "D".</summary>
	public string gear = "D";
	/// <summary>"Steering", "Tilt" or "Button", as last applied by Set_Controle.</summary>
	public string control = "Button";

	void Awake () { Rcc_car = this; }

	public void Set_Controle () { control = steeringWheelControl ? "Steering" : useAccelerometerForSteer ? "Tilt" : "Button"; }

	public void Direct_Gare () { gear = "D"; }

	public void Reverse_Gare () { gear = "R"; }

	public void Parking () { gear = "P"; }
}
