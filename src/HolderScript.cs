/*
 * Carries a colour; Attack destroys the holder's game object.
 */
using UnityEngine;

public class HolderScript : MonoBehaviour {
	public int color;

	void Attack()
	{
		Destroy(gameObject);
	}
}
