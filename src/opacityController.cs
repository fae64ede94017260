/*
 * Fades this sprite's alpha from startOpacity toward targetOpacity once waitTime runs out; other
 * scripts change the target, speed and delay at runtime.
 */
using UnityEngine;

public class opacityController : MonoBehaviour {
	
	public float startOpacity;
	public float targetOpacity;
	public float speed = 3;	
	public float waitTime;
	
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,startOpacity);
	}
	
	// Update is called once per frame
	void Update () {
		waitTime -= Time.deltaTime;
		
		if(waitTime <= 0){
			Color c = gameObject.GetComponent<SpriteRenderer>().color;
			// The Lerp eases in: at 60 fps with speed 3, each frame closes 5% of the remaining
			// gap.
			c.a = Mathf.Lerp(gameObject.GetComponent<SpriteRenderer>().color.a, targetOpacity, speed * Time.deltaTime);
			gameObject.GetComponent<SpriteRenderer>().color = c;
		}
	}
}
