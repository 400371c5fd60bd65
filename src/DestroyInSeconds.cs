/*
 * Counts down by the fixed step each frame and, once at zero or below, deactivates or destroys its
 * object.
 */
using UnityEngine;

public class DestroyInSeconds : MonoBehaviour {
	public float countDownToDestruction;
	public bool hideInsteadOfDestroy;

	void FixedUpdate()
	{
		countDownToDestruction -= Time.deltaTime;
		if(countDownToDestruction <= 0)
		{
			if(hideInsteadOfDestroy)
			{
				gameObject.SetActive(false);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
}
