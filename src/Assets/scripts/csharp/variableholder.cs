/*
 * Drains a health bar over time and ends the level when it is empty. Start looks up the bar and
 * shows the opening message; each tick of FixedUpdate's counter narrows the bar by one pixel, and
 * at some widths plays clip[0] and pulls the bar's height negative, which then eases back. A width
 * of zero loads level 2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class variableholder : MonoBehaviour
{
	public float haspellet;
	public GameObject healthbar;
	public int exposurerate;
	public bool canmove;
	public AudioClip[] clip;

	public variableholder ()
	{
		haspellet = 0;
		exposurerate = 0;
		canmove = false;
	}

	public void  Start (){
		healthbar = GameObject.Find ("HealthBlackbox");
		GameObject.Find ("Gametext").GetComponent<TextController>().setmessage ("My darling step-son,", "mummy is very cold today.", 180, 1, 1);
	}

	public void  FixedUpdate (){
		exposurerate++;
		// Counting up from 0, the first tick comes at 26 and the counter drops to 1, so later
		// ticks come every 25 physics steps.
		if (exposurerate > 25) {
			exposurerate = exposurerate - 25;
			Rect inset = healthbar.guiTexture.pixelInset;
			inset.width = healthbar.guiTexture.pixelInset.width - 1;
			healthbar.guiTexture.pixelInset = inset;
			// Narrower bars pulse more often: every tick at 10 or less, then on widths divisible
			// by 2, 4, 10 or 20 in the wider bands, each with a smaller kick.
			if (healthbar.guiTexture.pixelInset.width <= 10) {
				audio.clip = clip [0];
				audio.Play ();
				inset = healthbar.guiTexture.pixelInset;
				inset.height = -20;
				healthbar.guiTexture.pixelInset = inset;
			} else if (healthbar.guiTexture.pixelInset.width <= 40) {
				if (healthbar.guiTexture.pixelInset.width % 2 == 0) {
					audio.clip = clip [0];
					audio.Play ();
					inset = healthbar.guiTexture.pixelInset;
					inset.height = -15;
					healthbar.guiTexture.pixelInset = inset;
				}
			} else if (healthbar.guiTexture.pixelInset.width <= 100) {
				if (healthbar.guiTexture.pixelInset.width % 4 == 0) {
					audio.clip = clip [0];
					audio.Play ();
					inset = healthbar.guiTexture.pixelInset;
					inset.height = -12;
					healthbar.guiTexture.pixelInset = inset;
				}
			} else if (healthbar.guiTexture.pixelInset.width <= 250) {
				if (healthbar.guiTexture.pixelInset.width % 10 == 0) {
					audio.clip = clip [0];
					audio.Play ();
					inset = healthbar.guiTexture.pixelInset;
					inset.height = -10;
					healthbar.guiTexture.pixelInset = inset;
				}
			} else if (healthbar.guiTexture.pixelInset.width <= 400) {
				if (healthbar.guiTexture.pixelInset.width % 20 == 0) {
					audio.clip = clip [0];
					audio.Play ();
					inset = healthbar.guiTexture.pixelInset;
					inset.height = -8;
					healthbar.guiTexture.pixelInset = inset;
				}
			}
			// A kick to -15 recovers one per tick, reaching -5 after ten ticks and staying there.
			if (healthbar.guiTexture.pixelInset.height < -5) {
				inset = healthbar.guiTexture.pixelInset;
				inset.height = healthbar.guiTexture.pixelInset.height + 1;
				healthbar.guiTexture.pixelInset = inset;
			}
			if (healthbar.guiTexture.pixelInset.width == 0) {
				inset = healthbar.guiTexture.pixelInset;
				inset.width = 0;
				healthbar.guiTexture.pixelInset = inset;
				Application.LoadLevel (2);
			}
		}
	}
}
