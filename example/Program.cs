using System;
using UnityEngine;

// Plays the game from the player's input, a line each: click, escape, wait N, enter NAME, exit NAME.
// Prints the level that loads, the lines the player is shown, and quit.
int shownLevel = -1;
string shown = null;
Engine.LoadLevel(0);
Show();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
	string[] words = line.Trim().Split(' ', 2);
	int frames;
	if (words.Length == 1 && (words[0] == "click" || words[0] == "escape")) {
		Input.held.Add(words[0] == "click" ? KeyCode.Mouse0 : KeyCode.Escape);
		Step(1);
		Input.held.Clear();
	} else if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out frames)) {
		Step(frames);
	} else if (words.Length == 2 && (words[0] == "enter" || words[0] == "exit")) {
		if (!Engine.Trigger(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", words[1]))
			Console.WriteLine("no " + words[1] + " here");
	} else {
		Console.WriteLine("unknown: " + line + " (click, escape, wait N, enter NAME, exit NAME)");
	}
}
if (Application.quitRequested)
	Console.WriteLine("quit");

void Step(int frames)
{
	for (int i = 0; i < frames && !Application.quitRequested; i++) {
		Engine.Frame();
		Show();
	}
}

void Show()
{
	if (Engine.level != shownLevel) {
		shownLevel = Engine.level;
		shown = null;
		Console.WriteLine("level " + shownLevel);
	}
	string now = Engine.Shown();
	if (now != null && now != shown) {
		shown = now;
		Console.WriteLine(now);
	}
}
