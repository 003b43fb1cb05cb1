/*
 * Reacts when the player object, matched by the name "First Person Controller", enters the
 * trigger. It plays clip 0 at this position, disables mouse look and walking, and shows a
 * TextController message. It then raises kidinsnowfield to y 7.19, adds one to the player's
 * haspellet count and destroys this object's parent.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class CollectPellet : MonoBehaviour
{
	public AudioClip[] clip;
	public GameObject houseobject;
	public CollectPellet()
	{
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.name == "First Person Controller")
		{
			// clip needs at least one entry, since index 0 is read here and on the next line.
			base.audio.clip = this.clip[0];
			AudioSource.PlayClipAtPoint(this.clip[0], new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z));
			variableholder holder = (variableholder)other.GetComponent(typeof(variableholder));
			RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)false);
			RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)false);
			RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)false);
			// Late-bound call to setmessage: 180 steps on screen, voice 4, followup 3. Followup 3
			// starts the chain that later teleports the player and turns the controls back on.
			UnityScript.Lang.UnityRuntimeServices.Invoke((object)GameObject.Find("Gametext").GetComponent(typeof(TextController)), "setmessage", new object[]
			{
				"Oh, this will do!",
				"",
				(int)180,
				(int)4,
				(int)3
			}, typeof(MonoBehaviour));
			Vector3 position = GameObject.Find("kidinsnowfield").transform.position;
			position.y = 7.19f;
			GameObject.Find("kidinsnowfield").transform.position = position;
			holder.haspellet = holder.haspellet + 1;
			// Destroying the parent removes the whole pellet object, so this object must have a
			// parent.
			UnityEngine.Object.Destroy(base.transform.parent.gameObject);
		}
	}
	public void Main()
	{
	}
}
