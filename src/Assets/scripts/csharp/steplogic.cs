/*
 * Reacts to the player entering this trigger: the first entry plays clip[0] and starts a slow
 * spin, and an entry while the walker's stepmode2 flag is on plays it once more and makes the
 * object climb and spin.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class steplogic : MonoBehaviour
{
	public bool steppedon;
	public bool steppedon2;
	public AudioClip[] clip;

	// Use this for initialization
	public steplogic ()
	{
		steppedon = false;
		steppedon2 = false;
	}

	public void  OnTriggerEnter (Collider other){
		if (other.name == "First Person Controller") {
			if (!steppedon) {
				audio.clip = clip [0];
				audio.Play ();
			}
			steppedon = true;
			// stepmode2 is read by property name through the Boo runtime.
			if (RuntimeServices.ToBool (RuntimeServices.GetProperty (GameObject.Find ("First Person Controller").GetComponent ("FPSWalker"), "stepmode2"))) {
				if (!steppedon2) {
					audio.clip = clip [0];
					audio.Play ();
				}
				steppedon2 = true;
			}
		}

	}
	public void  FixedUpdate (){
		if (steppedon) {
			transform.Rotate (0, 1, 0.02f);
		}
		if (steppedon2) {
			float newy;
			newy = transform.position.y + 0.1f;
			Vector3 position = transform.position;
			position.y = newy;
			transform.position = position;
			transform.Rotate (0, 0.5f, 0.5f);
		}
	}
}
