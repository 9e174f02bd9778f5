/*
 * Spawns fireTrapFX once per cycle on a repeating timer and pauses while TrapControl.trap1Off is
 * set. While paused, the elapsed time keeps its value and the count resumes from there.
 */
using UnityEngine;

public class FireTrap1 : MonoBehaviour {

	public float resetTime, timeToFire;
	public GameObject fireTrapFX;
	
	private float timeElapsed;
	private bool isActive;
	private Vector3 instancePosition;

	void Start () {
		timeElapsed = 0;
		isActive = false;
	
		instancePosition = this.transform.position;
		// The spawn point is raised by half the collider height plus one unit, so a collider of
		// height 2 lifts it by 2.
		instancePosition.y += this.transform.collider.bounds.size.y/2 + 1;
	}
	
	private bool deactivated = false;
	void Update () {
		if (!deactivated) {
		timeElapsed += Time.deltaTime;
		if (timeElapsed >= timeToFire && !isActive)
		{
			Instantiate(fireTrapFX, instancePosition, Quaternion.identity);
			isActive = true;
		}
		
		if (timeElapsed >= resetTime)
		{
			timeElapsed = 0;
			isActive = false;
		}
		}
		if (TrapControl.trap1Off) {
			deactivated = true;
		}
		if (!TrapControl.trap1Off) {
			deactivated = false;
		}
	}
}
