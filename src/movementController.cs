/*
 * Eases this object toward (targetX, targetY) once waitTime has run out. Both axes always move, so
 * targetY also matters for sideways slides.
 */
using UnityEngine;

public class movementController : MonoBehaviour {

	public float targetX;
	public float targetY;
	public float speed = 3f;
	public float waitTime;
	
	// Update is called once per frame
	void Update () {
		waitTime -= Time.deltaTime;
		if(waitTime <= 0){
			Vector3 pos = transform.position;
			pos.x = Mathf.Lerp (transform.position.x, targetX, speed * Time.deltaTime);
			pos.y = Mathf.Lerp (transform.position.y, targetY, speed * Time.deltaTime);
			transform.position = pos;
		}
	}
}
