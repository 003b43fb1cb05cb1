/*
 * Escape quits; holding the left mouse button, or running for more than 780 fixed steps, reloads
 * scene 0.
 */
using System;
using UnityEngine;
[Serializable]
public class gameover : MonoBehaviour
{
	public int timespent;
	public gameover()
	{
		this.timespent = 0;
	}
	public void FixedUpdate()
	{
		if (Input.GetKey("escape"))
		{
			Application.Quit();
		}
		this.timespent++;
		if (this.timespent > 13 * 60)
		{
			Application.LoadLevel(0);
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			Application.LoadLevel(0);
		}
	}
	public void Main()
	{
	}
}
