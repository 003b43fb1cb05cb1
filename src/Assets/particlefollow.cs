/*
 * Holds a player reference; Update and Main have empty bodies.
 */
using System;
using UnityEngine;
[Serializable]
public class particlefollow : MonoBehaviour
{
	public GameObject player;
	public particlefollow()
	{
	}
	public void Update()
	{
	}
	public void Main()
	{
	}
}
