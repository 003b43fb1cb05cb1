/*
 * When the player enters this trigger, both mouse-look components and the walker are disabled,
 * stopping the player, and the Gametext controller shows a two-line message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class tooclose : MonoBehaviour
{
	public void  OnTriggerEnter (Collider other){
		if (other.name == "First Person Controller") {
			((Behaviour)GameObject.Find ("Main Camera").GetComponent ("MouseLook")).enabled = false;
			((Behaviour)GameObject.Find ("First Person Controller").GetComponent ("MouseLook")).enabled = false;
			((Behaviour)GameObject.Find ("First Person Controller").GetComponent ("FPSWalker")).enabled = false;
			GameObject.Find ("Gametext").GetComponent<TextController>().setmessage ("If I get too close", "He'll follow me back", 180, 0, 4);
		}
	}
}
