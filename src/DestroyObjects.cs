/*
 * Holds a colour, and enables each child's destructioner or calls RemoveConstraints on pieces
 * within 1.5 units of a hit point.
 */
using UnityEngine;

public class DestroyObjects : MonoBehaviour {
	public int color;
	public int childsLost;

	public void Enable()
	{
		foreach(destructioner piece in GetComponentsInChildren<destructioner>()) piece.enabled = true;
	}

	public void onHit(Vector3 point)
	{
		foreach(destructioner piece in GetComponentsInChildren<destructioner>())
		{
			if(Vector3.Distance(piece.transform.position, point) <= 1.5f) piece.RemoveConstraints();
		}
	}
}
