/*
 * Fades the scene toward a dark interior state while the player is inside this trigger, mirroring
 * Stepoutside in the opposite direction. Colours drop to black, the orange light rises to 0.5, the
 * white light falls to 0, jukebox volume falls to 0, noisebox rises to 0.66 and snow emission
 * stops. Once fog and ambient red are below 0.1, it runs up to two one-shot events: with stepmode2
 * set it starts TextController followup 5, and with finalstepmode set it starts followup 6.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class a : MonoBehaviour
{
	public bool triggeractive;
	public GameObject maincamera;
	public GameObject particlesystem;
	public GameObject orangelight;
	public GameObject whitelight;
	public GameObject jukebox;
	public GameObject noisebox;
	public bool triggerreturn;
	public bool triggerreturn2;
	public a()
	{
		this.triggeractive = false;
		this.triggerreturn = false;
		this.triggerreturn2 = false;
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.name == "First Person Controller")
		{
			// Any collider leaving clears this flag and stops the fade where it is; the found
			// objects stay cached.
			this.triggeractive = true;
			this.maincamera = GameObject.Find("Main Camera");
			this.particlesystem = GameObject.Find("Snowsystem");
			this.orangelight = GameObject.Find("Orange Light");
			this.whitelight = GameObject.Find("White Light");
			this.noisebox = GameObject.Find("Noisebox");
			this.jukebox = GameObject.Find("Jukebox");
		}
	}
	public void FixedUpdate()
	{
		if (this.triggeractive)
		{
			// Subtracts 2*deltaTime per channel each fixed step. From Stepoutside's 0.76 cap with
			// a 0.02 s step, that is 19 steps to reach 0.
			RenderSettings.ambientLight -= new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			// Only red is tested, because all three channels drop by the same amount.
			if (RenderSettings.ambientLight.r < 0f)
			{
				RenderSettings.ambientLight = new Color(0f, 0f, 0f);
			}
			RenderSettings.fogColor -= new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			if (RenderSettings.fogColor.r < 0f)
			{
				RenderSettings.fogColor = new Color(0f, 0f, 0f);
			}
			this.maincamera.camera.backgroundColor -= new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			if (this.maincamera.camera.backgroundColor.r < 0f)
			{
				this.maincamera.camera.backgroundColor = new Color(0f, 0f, 0f);
			}
			// The orange light rises by 2 and the white light falls by 5 per second of step time,
			// clamped at 0.5 and 0.
			this.orangelight.light.intensity = this.orangelight.light.intensity + Time.deltaTime * 2f;
			if (this.orangelight.light.intensity > 0.5f)
			{
				this.orangelight.light.intensity = 0.5f;
			}
			this.whitelight.light.intensity = this.whitelight.light.intensity - Time.deltaTime * 5f;
			if (this.whitelight.light.intensity < 0f)
			{
				this.whitelight.light.intensity = 0f;
			}
			// Uses the same late-bound read, adjust and write as Stepoutside, with jukebox and
			// noisebox swapped.
			RuntimeServices.SetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume", (object)RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume"), (Time.deltaTime * 1f)));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume"), 0)))
			{
				RuntimeServices.SetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume", 0);
			}
			RuntimeServices.SetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume", (object)RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume"), (Time.deltaTime * 1f)));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume"), 0.66f)))
			{
				RuntimeServices.SetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume", 0.66f);
			}
			this.particlesystem.particleEmitter.maxEmission = 0f;
			this.particlesystem.particleEmitter.minEmission = 0f;
			// triggerreturn latches, so this fires only once. stepmode2 is set by TextController
			// followup 4 and cleared by followup 5.
			if (!this.triggerreturn)
			{
				if (RenderSettings.fogColor.r < 0.1f)
				{
					if (RenderSettings.ambientLight.r < 0.1f)
					{
						if (RuntimeServices.ToBool(RuntimeServices.GetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "stepmode2")))
						{
							this.triggerreturn = true;
							// Look and walking stay frozen until followup 102, reached through
							// followup 5, re-enables them.
							RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)false);
							// Drops midpoint to y -100, undoing the raise from followup 101.
							Vector3 position = GameObject.Find("midpoint").transform.position;
							position.y = -100f;
							GameObject.Find("midpoint").transform.position = position;
							// Shown for 360 steps with voice 2. Followup 5 then moves the player
							// and stepmom and hides kidinsnowfield.
							UnityScript.Lang.UnityRuntimeServices.Invoke((object)GameObject.Find("Gametext").GetComponent(typeof(TextController)), "setmessage", new object[]
							{
								"Maybe now we'll be able",
								"to last the winter",
								(int)360,
								(int)2,
								(int)5
							}, typeof(MonoBehaviour));
						}
					}
				}
			}
			// Second one-shot check, for the finalstepmode set by followup 102. Its message chains
			// to 6, then 7, then 100, which gives control back.
			if (!this.triggerreturn2)
			{
				if (RenderSettings.fogColor.r < 0.1f)
				{
					if (RenderSettings.ambientLight.r < 0.1f)
					{
						if (RuntimeServices.ToBool(RuntimeServices.GetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "finalstepmode")))
						{
							this.triggerreturn2 = true;
							RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)false);
							UnityScript.Lang.UnityRuntimeServices.Invoke((object)GameObject.Find("Gametext").GetComponent(typeof(TextController)), "setmessage", new object[]
							{
								"This place",
								"is so cold.",
								(int)180,
								(int)3,
								(int)6
							}, typeof(MonoBehaviour));
						}
					}
				}
			}
		}
	}
	public void OnTriggerExit(Collider other)
	{
		this.triggeractive = false;
	}
	public void Main()
	{
	}
}
