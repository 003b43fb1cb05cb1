/*
 * Scatters tree prefabs, loaded from Resources by name, over the active terrain at start: 100 of
 * tree1, 80 of tree2, 30 of tree3, 10 of tree4 and 2 of tree5. Each batch follows the same steps:
 * draw x then z, move any point inside the 40x40 centre square away, lift it to terrain height and
 * scale it by 25.
 */
using System;
using UnityEngine;
[Serializable]
public class Inittrees : MonoBehaviour
{
	public Inittrees()
	{
	}
	public void Start()
	{
		// A fixed seed makes the layout the same on every run. Each tree draws two values, so
		// changing one batch count shifts every later batch.
		UnityEngine.Random.seed = 4;
		int i = default(int);
		Vector3 vector = new Vector3(0f, 0f, 0f);
		GameObject tree = null;
		i = 0;
		while (i < 100)
		{
			// Random.value*16-8 lies in -8..8, so x and z span -640..640 here. The later batches
			// span 240, 320, 400 and 480.
			vector = new Vector3(80f * (UnityEngine.Random.value * 16f - 8f), 0f, 80f * (UnityEngine.Random.value * 16f - 8f));
			// Points within 20 of the origin on both axes get 5000 added to x. For example, (10,
			// 0, -5) becomes (5010, 0, -5).
			if (vector.x < 20f && vector.x > -20f && vector.z < 20f && vector.z > -20f)
			{
				vector.x = vector.x + 5000f;
			}
			// SampleHeight reads the terrain height at this x,z and adds it to the base y, which
			// is 0 here and 2.5 in the last three batches.
			vector.y = vector.y + Terrain.activeTerrain.SampleHeight(vector);
			tree = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tree1"));
			tree.transform.position = vector;
			tree.transform.localScale = new Vector3(25f, 25f, 25f);
			i++;
		}
		i = 0;
		while (i < 80)
		{
			vector = new Vector3(30f * (UnityEngine.Random.value * 16f - 8f), 0f, 30f * (UnityEngine.Random.value * 16f - 8f));
			if (vector.x < 20f && vector.x > -20f && vector.z < 20f && vector.z > -20f)
			{
				vector.x = vector.x + 5000f;
			}
			vector.y = vector.y + Terrain.activeTerrain.SampleHeight(vector);
			tree = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tree2"));
			tree.transform.position = vector;
			tree.transform.localScale = new Vector3(25f, 25f, 25f);
			i++;
		}
		i = 0;
		while (i < 30)
		{
			vector = new Vector3(40f * (UnityEngine.Random.value * 16f - 8f), 2.5f, 40f * (UnityEngine.Random.value * 16f - 8f));
			if (vector.x < 20f && vector.x > -20f && vector.z < 20f && vector.z > -20f)
			{
				vector.x = vector.x + 5000f;
			}
			vector.y = vector.y + Terrain.activeTerrain.SampleHeight(vector);
			tree = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tree3"));
			tree.transform.position = vector;
			tree.transform.localScale = new Vector3(25f, 25f, 25f);
			i++;
		}
		i = 0;
		while (i < 10)
		{
			vector = new Vector3(50f * (UnityEngine.Random.value * 16f - 8f), 2.5f, 50f * (UnityEngine.Random.value * 16f - 8f));
			if (vector.x < 20f && vector.x > -20f && vector.z < 20f && vector.z > -20f)
			{
				vector.x = vector.x + 5000f;
			}
			vector.y = vector.y + Terrain.activeTerrain.SampleHeight(vector);
			tree = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tree4"));
			tree.transform.position = vector;
			tree.transform.localScale = new Vector3(25f, 25f, 25f);
			i++;
		}
		i = 0;
		while (i < 2)
		{
			vector = new Vector3(60f * (UnityEngine.Random.value * 16f - 8f), 2.5f, 60f * (UnityEngine.Random.value * 16f - 8f));
			if (vector.x < 20f && vector.x > -20f && vector.z < 20f && vector.z > -20f)
			{
				vector.x = vector.x + 5000f;
			}
			vector.y = vector.y + Terrain.activeTerrain.SampleHeight(vector);
			tree = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tree5"));
			tree.transform.position = vector;
			tree.transform.localScale = new Vector3(25f, 25f, 25f);
			i++;
		}
	}
	public void Main()
	{
	}
}
