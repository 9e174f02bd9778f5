/*
 * Spawns fireTrapFX on a fixed cycle with no external off switch: once at timeToFire seconds, then
 * again after each reset at resetTime.
 */
using UnityEngine;

public class FireTrapTimed : MonoBehaviour {

	public float resetTime, timeToFire;
	public GameObject fireTrapFX;
	
	private float timeElapsed;
	private bool isActive;
	private Vector3 instancePosition;

	void Start () {
		timeElapsed = 0;
		isActive = false;
	
		instancePosition = this.transform.position;
		instancePosition.y += this.transform.collider.bounds.size.y/2 + 1;
	}
	
	void Update () {
		
		timeElapsed += Time.deltaTime;
		if (timeElapsed >= timeToFire && !isActive)
		{
			Instantiate(fireTrapFX, instancePosition, Quaternion.identity);
			isActive = true;
		}
		
		if (timeElapsed >= resetTime)
		{
			// Any time past resetTime is dropped, so each cycle can run up to one frame long.
			timeElapsed = 0;
			isActive = false;
		}
	}	
}
