using System;
using UnityEngine;

[System.Serializable]
public class startgame : MonoBehaviour
{
	// Update is called once per frame
	public void  Update (){
		Screen.showCursor = false;
		// Holding the left mouse button loads scene 1 from the build settings.
		if (Input.GetKey (KeyCode.Mouse0)) {
			Application.LoadLevel (1);
		}
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
