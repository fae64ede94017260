/*
 * Each frame, moves x a 3×deltaTime share of the gap toward targetX, leaving y and z unchanged.
 */
using UnityEngine;

public class cameraAnimator : MonoBehaviour 
{
	public float targetX;
	
	void Update () 
	{
		float xOut = Mathf.Lerp(transform.position.x, targetX,3*Time.deltaTime);
		
		Vector3 newPos = transform.position;
		newPos.x = xOut;
		
		transform.position = newPos;
	}
}
