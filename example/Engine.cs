using System;
using System.Linq;
using UnityEngine;

// The engine's part that Unity plays in the game: builds each level's objects under the names the scripts
// look up, sends the scripts their messages (Awake and Start on load, FixedUpdate then Update each frame,
// the triggers of the player's collider), and loads the level a script asked for at the end of the frame.
public static class Engine
{
	public static int level;

	public static void LoadLevel(int index)
	{
		foreach (GameObject gone in UnityEngine.Object.FindObjectsOfType<GameObject>())
			UnityEngine.Object.Destroy(gone);
		Application.requestedLevel = -1;
		level = index;
		if (index == 0)
			BuildTitle();
		else if (index == 1)
			BuildGame();
		else
			Make("Game Over", typeof(gameover));
		MonoBehaviour[] scripts = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
		Send(scripts, "Awake");
		Send(scripts, "Start");
	}

	public static void Frame()
	{
		MonoBehaviour[] scripts = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
		Send(scripts, "FixedUpdate");
		Send(scripts, "Update");
		if (Application.requestedLevel >= 0)
			LoadLevel(Application.requestedLevel);
	}

	// The player's collider enters or leaves the trigger of the object named name ("OnTriggerEnter", "OnTriggerExit").
	public static bool Trigger(string message, string name)
	{
		GameObject target = GameObject.Find(name);
		GameObject player = GameObject.Find("First Person Controller");
		if (target == null || player == null)
			return false;
		Send(target.GetComponents<MonoBehaviour>(), message, player.GetComponent<Collider>());
		return true;
	}

	// The two lines of GUI Text the player is shown, or null where the level has none.
	public static string Shown()
	{
		GameObject line1 = GameObject.Find("GUI Text 1");
		GameObject line2 = GameObject.Find("GUI Text 2");
		if (line1 == null || line1.GetComponent<GUIText>().text == null)
			return null;
		string second = line2.GetComponent<GUIText>().text;
		return line1.GetComponent<GUIText>().text + (string.IsNullOrEmpty(second) ? "" : " / " + second);
	}

	static void Send(MonoBehaviour[] scripts, string message, params object[] args)
	{
		foreach (MonoBehaviour script in scripts)
			if (script.enabled)
				script.GetType().GetMethod(message)?.Invoke(script, args);
	}

	static GameObject Make(string name, params Type[] components)
	{
		GameObject made = new GameObject(name);
		foreach (Type component in components)
			made.AddComponent(component);
		return made;
	}

	// Blank placeholders: the game's sounds are missing.
	static AudioClip[] Clips(int count)
	{
		return Enumerable.Range(0, count).Select(i => new AudioClip()).ToArray();
	}

	static void BuildTitle()
	{
		Make("Main Camera", typeof(Camera), typeof(CameraAspectRatio));
		Make("Title", typeof(startgame));
	}

	// The game starts inside the house: dark, the orange light on, the noise of the snow low.
	static void BuildGame()
	{
		RenderSettings.ambientLight = new Color(0f, 0f, 0f);
		RenderSettings.fogColor = new Color(0f, 0f, 0f);
		Make("Main Camera", typeof(Camera), typeof(CameraAspectRatio), typeof(MouseLook)).camera.backgroundColor = new Color(0f, 0f, 0f);
		GameObject player = Make("First Person Controller", typeof(Collider), typeof(AudioSource), typeof(variableholder), typeof(MouseLook), typeof(FPSWalker));
		player.GetComponent<variableholder>().clip = Clips(1);
		Make("Gametext", typeof(AudioSource), typeof(TextController)).GetComponent<TextController>().clip = Clips(6);
		Make("Blackbox");
		Make("GUI Text 1", typeof(GUIText));
		Make("GUI Text 2", typeof(GUIText));
		Make("HealthBlackbox", typeof(GUITexture)).guiTexture.pixelInset = new Rect { width = 400f, height = -5f };
		Make("Snowsystem", typeof(ParticleEmitter), typeof(particlefollow)).GetComponent<particlefollow>().player = player;
		Make("Orange Light", typeof(Light)).light.intensity = 0.5f;
		Make("White Light", typeof(Light));
		Make("Noisebox", typeof(AudioSource)).GetComponent<AudioSource>().volume = 0.66f;
		Make("Jukebox", typeof(AudioSource)).GetComponent<AudioSource>().volume = 0f;
		Make("stepmom");
		Make("kidinsnowfield").transform.position = new Vector3(0f, -100f, 0f);
		Make("midpoint").transform.position = new Vector3(0f, -100f, 0f);
		Make("Collider", typeof(a));
		Make("OutsideCollider", typeof(Stepoutside));
		Make("Terrain", typeof(Terrain), typeof(Inittrees));
		GameObject pellet = Make("pellet", typeof(AudioSource), typeof(CollectPellet));
		pellet.transform.parent = Make("tinder").transform;
		pellet.GetComponent<CollectPellet>().clip = Clips(1);
		Make("stone", typeof(AudioSource), typeof(steplogic)).GetComponent<steplogic>().clip = Clips(1);
		Make("boy", typeof(tooclose));
	}
}
