/*
 * Builds a player, holder, enemy and five-piece wall, holds mouse 0 for 300 frames (six seconds at
 * 0.02 s), then prints the player's colour and the count of active objects.
 */
using UnityEngine;

Shooting player = Build();
Input.held = "mouse 0";
Scene.Step(300);
System.Console.WriteLine($"colour {player.curColor}, objects left {Scene.objects.Count}");

partial class Program
{
	public static Shooting Build()
	{
		// New GameObjects register themselves in Scene.objects, so clearing first keeps repeated
		// builds from stacking.
		Scene.objects.Clear();
		Shooting player = Add(1, 0).AddComponent<Shooting>();
		Add(1, 3, "Holder").AddComponent<HolderScript>().color = 1;
		Add(1, 6, "Enemy").AddComponent<EnemyAIBase>().color = 1;
		GameObject wall = Add(-1, 9);
		wall.AddComponent<DestroyObjects>().color = 2;
		for(int y = 0; y < 5; y++)
		{
			GameObject piece = Add(y, 9);
			piece.parent = wall;
			piece.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			piece.AddComponent<destructioner>().enabled = false;
		}
		return player;
	}

	static GameObject Add(float y, float z, string tag = null)
	{
		GameObject o = new GameObject { position = new Vector3(0, y, z) };
		o.AddComponent<Collider>().tag = tag;
		return o;
	}
}
