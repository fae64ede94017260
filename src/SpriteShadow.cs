/*
 * On start, turns shadow casting on for the attached sprite and general renderer, and sets shadow
 * receiving from recieveShadows.
 */
using UnityEngine;

public class SpriteShadow : MonoBehaviour 
{
	public bool castShadows = true;
	public bool recieveShadows;
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<SpriteRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
		gameObject.GetComponent<SpriteRenderer>().receiveShadows = recieveShadows;
		
		gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
	}
}
