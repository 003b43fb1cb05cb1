using System;
using UnityEngine;

// The player's looking about, on "Main Camera" and "First Person Controller": the game turns it off while a line is spoken.
[System.Serializable]
public class MouseLook : MonoBehaviour
{
}
