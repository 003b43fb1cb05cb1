using System;
using UnityEngine;

// The player's walking, on "First Person Controller": the game turns it off while a line is spoken,
// and its modes tell the house and the stones how far the story has come (TextController sets them).
[System.Serializable]
public class FPSWalker : MonoBehaviour
{
	/// <summary>
	/// Stones rise only in this mode; reaching the boy sets it.
	/// </summary>
	public bool stepmode2;
	public bool finalstepmode;
}
