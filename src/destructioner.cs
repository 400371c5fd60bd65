/*
 * Keeps a piece fixed until it is shot or loses support; RemoveConstraints frees it only once,
 * counts it in the parent's childsLost and adds a DestroyInSeconds set to hide it after 5.
 */
using UnityEngine;

public class destructioner : MonoBehaviour {
	bool hasCons = true;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void RemoveConstraints() 
	{
		if(!hasCons) 
		{
			return;
		}
		transform.parent.GetComponent<DestroyObjects>().childsLost ++;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		DestroyInSeconds myDestroyer = gameObject.AddComponent<DestroyInSeconds>();
		myDestroyer.countDownToDestruction = 5;
		myDestroyer.hideInsteadOfDestroy = true;
		hasCons = false;
	}

	void FixedUpdate()
	{
		RaycastHit hit;
		// About one step in five, a piece that is still held and has nothing within 2 units below
		// it frees itself and every piece within 15 units above it.
		if(Random.value < 0.2f  && hasCons)
		{
			if(!Physics.Raycast(transform.position, -Vector3.up, out hit, 2))
			{
				RemoveConstraints();
				RaycastHit[] hits = Physics.RaycastAll(transform.position, Vector3.up, 15);
				foreach(RaycastHit h in hits)
				{
					if(h.transform.GetComponent<destructioner>()) h.transform.GetComponent<destructioner>().RemoveConstraints();
				}
			}
		}
	}
}
