/*
 * Fades the scene toward a bright, snowy state while the player is inside this trigger, the
 * reverse of the fade in class a. Entering caches the camera, snow system, two lights and two
 * audio objects by name. Each FixedUpdate then steps colours, light intensities and volumes toward
 * fixed caps and sets snow emission to 100. When the fade is nearly done and FPSWalker's
 * finalstepmode is true, set by TextController followup 102, it freezes the controls and starts
 * the closing message once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class Stepoutside : MonoBehaviour
{
	public bool triggeractive;
	public GameObject maincamera;
	public GameObject particlesystem;
	public GameObject orangelight;
	public GameObject whitelight;
	public bool lastline;
	public GameObject jukebox;
	public GameObject noisebox;
	public Stepoutside()
	{
		this.triggeractive = false;
		this.lastline = false;
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.name == "First Person Controller")
		{
			// Only the player starts the fade, but OnTriggerExit clears the flag when any collider
			// leaves.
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
			// Adds 2*deltaTime to each channel per fixed step. With a 0.02 s step that is 0.04,
			// reaching the 0.76 cap from 0 in 19 steps. Only red is tested, because all three
			// channels rise by the same amount.
			RenderSettings.ambientLight += new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			if (RenderSettings.ambientLight.r > 0.76f)
			{
				RenderSettings.ambientLight = new Color(0.76f, 0.76f, 0.76f);
			}
			RenderSettings.fogColor += new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			if (RenderSettings.fogColor.r > 1f)
			{
				RenderSettings.fogColor = new Color(1f, 1f, 1f);
			}
			this.maincamera.camera.backgroundColor += new Color(2f * Time.deltaTime, 2f * Time.deltaTime, 2f * Time.deltaTime);
			if (this.maincamera.camera.backgroundColor.r > 1f)
			{
				this.maincamera.camera.backgroundColor = new Color(1f, 1f, 1f);
			}
			// The orange light drops by 2 and the white light rises by 5 per second of step time,
			// clamped at 0 and 8.
			this.orangelight.light.intensity = this.orangelight.light.intensity - Time.deltaTime * 2f;
			if (this.orangelight.light.intensity < 0f)
			{
				this.orangelight.light.intensity = 0f;
			}
			this.whitelight.light.intensity = this.whitelight.light.intensity + Time.deltaTime * 5f;
			if (this.whitelight.light.intensity > 8f)
			{
				this.whitelight.light.intensity = 8f;
			}
			// The volume is read, raised by deltaTime and written back through late-bound calls,
			// then capped at 0.66. Noisebox falls to 0 the same way.
			RuntimeServices.SetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume", (object)RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume"), (Time.deltaTime * 1f)));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume"), 0.66f)))
			{
				RuntimeServices.SetProperty((object)this.jukebox.GetComponent(typeof(AudioSource)), "volume", 0.66f);
			}
			RuntimeServices.SetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume", (object)RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume"), (Time.deltaTime * 1f)));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume"), 0)))
			{
				RuntimeServices.SetProperty((object)this.noisebox.GetComponent(typeof(AudioSource)), "volume", 0);
			}
			this.particlesystem.particleEmitter.minEmission = 100f;
			this.particlesystem.particleEmitter.maxEmission = 100f;
			// lastline latches, so the closing message fires at most once. Fog above 0.9 and
			// ambient above 0.7 mean the fade is nearly complete.
			if (!this.lastline)
			{
				if (RenderSettings.fogColor.r > 0.9f)
				{
					if (RenderSettings.ambientLight.r > 0.7f)
					{
						if (RuntimeServices.ToBool(RuntimeServices.GetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "finalstepmode")))
						{
							this.lastline = true;
							RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)false);
							RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)false);
							// Followup 8 shows a second, 360-step line, and its followup 9 loads
							// scene 2.
							UnityScript.Lang.UnityRuntimeServices.Invoke((object)GameObject.Find("Gametext").GetComponent(typeof(TextController)), "setmessage", new object[]
							{
								"Oh, it's you. You",
								"took your time.",
								(int)180,
								(int)0,
								(int)8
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
