/*
 * Carries a colour; AttackThisAI destroys the enemy's game object.
 */
using UnityEngine;

public class EnemyAIBase : MonoBehaviour {
	public int color;

	void AttackThisAI()
	{
		Destroy(gameObject);
	}
}
