// Stand-in for hoMove, the waypoint-mover asset that path cars use: it keeps the speed and whether
// the mover waits; nothing moves along a path.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	public bool waiting;

	public void Pause () { waiting = true; }

	public void Resume () { waiting = false; }

	public void ChangeSpeed (float value) { speed = value; }
}
