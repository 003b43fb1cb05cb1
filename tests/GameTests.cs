/*
 * Tests play the game through Engine's level building, frame step and triggers, and read the
 * results from the named objects and the lines Engine.Shown returns. Run and Press are the only
 * way frames advance, and Run records each new shown line into the list a test then checks.
 * Engine, Input, Application, Screen and RenderSettings are static and shared by every test, so
 * the tests run one at a time and each one loads the level it needs first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's jobs, run through the example's level building and frame step, and the rules they rest on.
public class GameTests
{
	/// <summary>
	/// Each shown text that differs from the one before it, in order. xUnit builds a new instance
	/// for each test, so each test starts with an empty list.
	/// </summary>
	readonly List<string> lines = new List<string>();

	/// <summary>
	/// Held keys and the quit flag are static, so a test that presses escape would otherwise leave
	/// quit set for the tests after it.
	/// </summary>
	public GameTests()
	{
		Input.held.Clear();
		Application.quitRequested = false;
	}

	/// <summary>
	/// A line shown for many frames is recorded once, and frames that show no text add nothing.
	/// Unlike the example's Step, this keeps stepping after quit is requested.
	/// </summary>
	void Run(int frames)
	{
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
			string now = Engine.Shown();
			if (now != null && (lines.Count == 0 || lines[^1] != now))
				lines.Add(now);
		}
	}

	/// <summary>
	/// The key is in Input.held for exactly one frame.
	/// </summary>
	void Press(KeyCode key)
	{
		Input.held.Add(key);
		Run(1);
		Input.held.Clear();
	}

	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// The order is the camera's look, the player's look, then walking. Tests compare it with all
	/// true or all false.
	/// </summary>
	static bool[] Controls()
	{
		return new[] { Get<MouseLook>("Main Camera").enabled, Get<MouseLook>("First Person Controller").enabled, Get<FPSWalker>("First Person Controller").enabled };
	}

	// Light, fog, sky, lamps, music, wind and snow, as the two house triggers fade them.
	static float[] Fade()
	{
		// The nine values are rounded to four places so faded floats can match literals. After
		// stepping outside they read 0.76, 1, 1, 0, 8, 0.66, 0, 100, 100.
		return new[] { RenderSettings.ambientLight.r, RenderSettings.fogColor.r,
			GameObject.Find("Main Camera").camera.backgroundColor.r, GameObject.Find("Orange Light").light.intensity, GameObject.Find("White Light").light.intensity,
			Get<AudioSource>("Jukebox").volume, Get<AudioSource>("Noisebox").volume, Get<ParticleEmitter>("Snowsystem").minEmission, Get<ParticleEmitter>("Snowsystem").maxEmission }
			.Select(v => (float)System.Math.Round(v, 4)).ToArray();
	}

	/// <summary>
	/// The title screen hides the cursor within one frame. Escape only sets quit, so the click
	/// after it still loads level 1.
	/// </summary>
	[Fact]
	public void TitleScreenHidesTheCursorQuitsOnEscapeAndStartsOnClick()
	{
		Engine.LoadLevel(0);
		Screen.showCursor = true;
		Run(1);
		Assert.False(Screen.showCursor);
		Press(KeyCode.Escape);
		Assert.True(Application.quitRequested);
		Press(KeyCode.Mouse0);
		Assert.Equal(1, Engine.level);
	}

	/// <summary>
	/// At 1024 by 768 (4:3) the view keeps full width and 0.75 of the height, which is
	/// (4/3)/(16/9), with 0.125 bars above and below. At 2560 by 1080 it keeps 0.75 of the width,
	/// with bars at the sides.
	/// </summary>
	[Theory]
	[InlineData(1024, 768, 0f, 0.125f, 1f, 0.75f)]
	[InlineData(2560, 1080, 0.125f, 0f, 0.75f, 1f)]
	public void LetterboxFitsTheCameraTo16By9WithBarsAboveOrAtTheSides(int width, int height, float x, float y, float w, float h)
	{
		// The screen size is set before LoadLevel, which sends Awake and Start.
		Screen.width = width;
		Screen.height = height;
		Engine.LoadLevel(0);
		Rect rect = GameObject.Find("Main Camera").camera.rect;
		Assert.Equal(new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height }.Select(v => (float)System.Math.Round(v, 4)));
	}

	[Fact]
	public void TreesAreScatteredOnTheTerrainTheSameWayEveryTimeAroundAClearing()
	{
		Engine.LoadLevel(1);
		GameObject[] trees = Object.FindObjectsOfType<GameObject>().Where(o => o.name.StartsWith("tree")).ToArray();
		// 222 trees in all: 100, 80, 30, 10 and 2 of the five kinds.
		Assert.Equal(new[] { 100, 80, 30, 10, 2 }, Enumerable.Range(1, 5).Select(n => trees.Count(t => t.name == "tree" + n + "(Clone)")));
		Assert.Contains(trees, t => t.transform.position.x > 4000f);
		Assert.All(trees, t => {
			// No tree stands within 20 units of the origin on both x and z.
			Assert.False(System.Math.Abs(t.transform.position.x) < 20f && System.Math.Abs(t.transform.position.z) < 20f);
			Assert.Equal(t.name == "tree1(Clone)" || t.name == "tree2(Clone)" ? 0f : 2.5f, t.transform.position.y);
			Assert.Equal(25f, t.transform.localScale.y);
		});
		// A second load must give the same positions in the same order.
		Engine.LoadLevel(1);
		Assert.Equal(trees.Select(t => t.transform.position), Object.FindObjectsOfType<GameObject>().Where(o => o.name.StartsWith("tree")).Select(t => t.transform.position));
	}

	[Fact]
	public void TheStoryPlaysFromTheTitleToGameOverAndBack()
	{
		Engine.LoadLevel(0);
		Press(KeyCode.Mouse0);
		Run(500);
		Engine.Trigger("OnTriggerEnter", "OutsideCollider");
		Run(100);
		Engine.Trigger("OnTriggerExit", "OutsideCollider");
		Engine.Trigger("OnTriggerEnter", "pellet");
		Run(600);
		Engine.Trigger("OnTriggerEnter", "Collider");
		Run(1400);
		Engine.Trigger("OnTriggerExit", "Collider");
		Engine.Trigger("OnTriggerEnter", "OutsideCollider");
		Run(800);
		// This is every distinct line of the full playthrough, in order.
		Assert.Equal(new[] {
			"My darling step-son, / mummy is very cold today.", "Could you fetch some / tinder in the woods?", "Yes mummy.",
			"Oh, this will do!", "It sure is cold...", "Now to take care of / that little boy.",
			"Maybe now we'll be able / to last the winter", "There, all gathered. / Now to get back.",
			"This place / is so cold.", "Maybe I should / stay out here", "in relative warmth.",
			"Oh, it's you. You / took your time.", "I'm glad you're / not my son." }, lines);
		Assert.Equal(2, Engine.level);
		// 800 frames is more than game over's 13 seconds at 60 frames.
		Run(800);
		Assert.Equal(0, Engine.level);
	}

	[Fact]
	public void TheColdNarrowsTheHealthBarWithHeartbeatJoltsUntilGameOver()
	{
		Engine.LoadLevel(1);
		GUITexture bar = Get<GUITexture>("HealthBlackbox");
		AudioSource heart = Get<AudioSource>("First Person Controller");
		AudioClip beat = Get<variableholder>("First Person Controller").clip[0];
		// For each bar width, this keeps the last height seen there; the heights change as the
		// heartbeat jolts.
		Dictionary<float, float> heights = new Dictionary<float, float>();
		int frames = 0;
		while (Engine.level == 1) {
			Run(1);
			frames++;
			heights[bar.pixelInset.width] = bar.pixelInset.height;
			if (frames == 25)
				Assert.Equal(400f, bar.pixelInset.width);
		}
		Assert.Equal("My darling step-son, / mummy is very cold today.", lines[0]);
		// 26 + 399 * 25 = 10001 frames pass before the level leaves 1 with nothing else touched.
		Assert.Equal(26 + 399 * 25, frames);
		Assert.Equal(2, Engine.level);
		Assert.Same(beat, heart.clip);
		Assert.Equal(new[] { -5f, -7f, -5f, -9f, -11f, -14f, -19f, -19f }, new[] { 399f, 380f, 378f, 250f, 100f, 40f, 10f, 0f }.Select(w => heights[w]));
	}

	[Fact]
	public void SteppingOutsideFadesToTheBrightSnowfieldAndWithTheFinalStepSaysTheClosingLine()
	{
		Engine.LoadLevel(1);
		Engine.Trigger("OnTriggerEnter", "OutsideCollider");
		Run(10);
		Engine.Trigger("OnTriggerExit", "OutsideCollider");
		// After this exit and re-entry, 20 frames in, the light has only reached 0.4.
		Run(10);
		Assert.Equal(0.4f, RenderSettings.ambientLight.r, 4);
		Engine.Trigger("OnTriggerEnter", "OutsideCollider");
		Run(70);
		Assert.Equal(new[] { 0.76f, 1f, 1f, 0f, 8f, 0.66f, 0f, 100f, 100f }, Fade());
		Assert.Equal(new[] { true, true, true }, Controls());
		Get<FPSWalker>("First Person Controller").finalstepmode = true;
		Run(2);
		Assert.Equal("Oh, it's you. You / took your time.", lines[^1]);
		Assert.Equal(new[] { false, false, false }, Controls());
	}

	[Theory]
	[InlineData(false, "Maybe now we'll be able / to last the winter", 5)]
	[InlineData(true, "This place / is so cold.", 6)]
	public void GoingInsideFadesToTheDarkHouseAndSaysTheLineOfTheStep(bool finalstep, string line, int followup)
	{
		Engine.LoadLevel(1);
		Engine.Trigger("OnTriggerEnter", "OutsideCollider");
		Run(50);
		Engine.Trigger("OnTriggerExit", "OutsideCollider");
		// The midpoint is raised as the way back would leave it, so the test can check whether the
		// step lowers it.
		GameObject.Find("midpoint").transform.position = new Vector3(0f, 7.19f, 0f);
		FPSWalker walker = Get<FPSWalker>("First Person Controller");
		walker.stepmode2 = !finalstep;
		walker.finalstepmode = finalstep;
		Engine.Trigger("OnTriggerEnter", "Collider");
		Run(50);
		Assert.Equal(new[] { 0f, 0f, 0f, 0.5f, 0f, 0f, 0.66f, 0f, 0f }, Fade());
		Assert.Equal(line, lines[^1]);
		Assert.Equal(followup, Get<TextController>("Gametext").followup);
		Assert.Equal(finalstep ? 7.19f : -100f, GameObject.Find("midpoint").transform.position.y);
		Assert.Equal(new[] { false, false, false }, Controls());
	}

	[Fact]
	public void PickingUpTheTinderStopsThePlayerRaisesTheBoyAndTakesIt()
	{
		Engine.LoadLevel(1);
		Engine.Trigger("OnTriggerEnter", "pellet");
		Run(1);
		Assert.Equal("Oh, this will do!", lines[^1]);
		Assert.Equal(new[] { false, false, false }, Controls());
		Assert.Equal(7.19f, GameObject.Find("kidinsnowfield").transform.position.y);
		Assert.Equal(1f, Get<variableholder>("First Person Controller").haspellet);
		// Find returns null for both the tinder and the pellet once they are destroyed.
		Assert.Null(GameObject.Find("tinder"));
		Assert.Null(GameObject.Find("pellet"));
	}

	[Fact]
	public void AStoneTurnsWhenSteppedOnAndRisesInTheSecondStep()
	{
		Engine.LoadLevel(1);
		Transform stone = GameObject.Find("stone").transform;
		Engine.Trigger("OnTriggerEnter", "stone");
		Run(2);
		// At first the stone only turns. In the second step the same trigger turns it again and
		// lifts it by 0.1.
		Assert.Equal(2f, stone.localEulerAngles.y);
		Assert.Equal(0f, stone.position.y);
		Get<FPSWalker>("First Person Controller").stepmode2 = true;
		Engine.Trigger("OnTriggerEnter", "stone");
		Run(1);
		Assert.Equal(3.5f, stone.localEulerAngles.y);
		Assert.Equal(0.1f, stone.position.y, 4);
	}

	[Fact]
	public void GettingTooCloseToTheBoySendsThePlayerBackForTheSecondStep()
	{
		Engine.LoadLevel(1);
		Engine.Trigger("OnTriggerEnter", "boy");
		// The controls are off straight after the trigger, before any frame runs.
		Assert.Equal(new[] { false, false, false }, Controls());
		Run(181);
		Assert.Equal(new[] { "If I get too close / He'll follow me back", "Now to take care of / that little boy." }, lines);
		Assert.Equal(-100f, GameObject.Find("stepmom").transform.position.y);
		Assert.Equal(new Vector3(-214.8165f, 5f, 86.95299f), GameObject.Find("First Person Controller").transform.position);
		Assert.True(Get<FPSWalker>("First Person Controller").stepmode2);
		Run(180);
		Assert.Equal(7.19f, GameObject.Find("midpoint").transform.position.y);
		Assert.Equal(new[] { true, true, true }, Controls());
	}

	[Fact]
	public void TheWayBackMovesTheHouseTriggersAndStartsTheFinalStep()
	{
		Engine.LoadLevel(1);
		TextController text = Get<TextController>("Gametext");
		FPSWalker walker = Get<FPSWalker>("First Person Controller");
		walker.stepmode2 = true;
		walker.enabled = false;
		// This sets up the state after the tinder is gathered: walking off, the boy raised, the
		// outside trigger moved away.
		GameObject.Find("kidinsnowfield").transform.position = new Vector3(0f, 7.19f, 0f);
		GameObject.Find("OutsideCollider").transform.position = new Vector3(50f, 0f, 0f);
		// The clip at index 2 takes effect at once, without a frame.
		text.setmessage("", "", 1, 2, 5);
		Assert.Same(text.clip[2], Get<AudioSource>("Gametext").clip);
		Run(2);
		Assert.Equal("There, all gathered. / Now to get back.", lines[^1]);
		Assert.Equal(-1.634427f, GameObject.Find("stepmom").transform.position.y);
		Assert.Equal(new Vector3(-232.2087f, 9f, 84.8053f), GameObject.Find("First Person Controller").transform.position);
		Assert.Equal(-100f, GameObject.Find("kidinsnowfield").transform.position.y);
		Assert.False(walker.stepmode2);
		Run(180);
		Assert.Equal(new[] { true, true, true }, Controls());
		Assert.True(walker.finalstepmode);
		Assert.Equal(-16.71994f, GameObject.Find("Collider").transform.position.x);
		Assert.Equal(0f, GameObject.Find("OutsideCollider").transform.position.x);
		Assert.Equal(1000f, GameObject.Find("Blackbox").transform.position.x);
	}

	[Fact]
	public void AnotherColliderChangesNothingInTheTriggers()
	{
		Engine.LoadLevel(1);
		// This collider is not the player's; each trigger script's OnTriggerEnter is called on it
		// directly, through dynamic because the script types differ.
		Collider snowball = (Collider)new GameObject("Snowball").AddComponent(typeof(Collider));
		foreach (string name in new[] { "Collider", "OutsideCollider", "pellet", "stone", "boy" })
			((dynamic)GameObject.Find(name).GetComponents<MonoBehaviour>()[0]).OnTriggerEnter(snowball);
		Run(30);
		Assert.Equal(new[] { "My darling step-son, / mummy is very cold today." }, lines);
		Assert.Equal(new[] { true, true, true }, Controls());
		Assert.Equal(0f, RenderSettings.ambientLight.r);
		Assert.Equal(0.5f, GameObject.Find("Orange Light").light.intensity);
		Assert.NotNull(GameObject.Find("pellet"));
		Assert.Equal(0f, GameObject.Find("stone").transform.localEulerAngles.y);
	}

	[Fact]
	public void GameOverQuitsOnEscapeAndReturnsToTheTitleAfter13SecondsOrOnClick()
	{
		Engine.LoadLevel(2);
		Press(KeyCode.Escape);
		Assert.True(Application.quitRequested);
		// 779 frames keep game over, and the 780th (13 × 60) returns to the title.
		Run(13 * 60 - 1);
		Assert.Equal(2, Engine.level);
		Run(1);
		Assert.Equal(0, Engine.level);
		Engine.LoadLevel(2);
		Press(KeyCode.Mouse0);
		Assert.Equal(0, Engine.level);
	}
}
