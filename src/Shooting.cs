/*
 * Each physics step sphere-casts a 0.5-radius ball forward up to attackLength, and only while the
 * left mouse button or RightTrigger is held it acts on the hit: enemies receive AttackThisAI only
 * when their color equals curColor, holders set curColor and then get Attack, and rigidbody pieces
 * under a DestroyObjects parent pass their color to curColor, are freed and pushed, and report the
 * hit point.
 */
using UnityEngine;
using System.Collections.Generic;

public class Shooting : MonoBehaviour {
	public Material[] materials;
	public Material[] particleMaterials;
	public int curColor = 0;
	public float attackLength = 20f;

	private HashSet<DestroyObjects> objectsToDisabledList = new HashSet<DestroyObjects>();
	// Use this for initialization
	void Start () 
	{
	}
	
	void FixedUpdate () 
	{
		RaycastHit hit;
		Transform thisTransform = transform;
		if(Physics.SphereCast(thisTransform.position, 0.5f, thisTransform.forward, out hit, attackLength)) 
		{
			if (Input.GetMouseButton(0) || Input.GetButton("RightTrigger"))
			{
				if(hit.transform.parent && hit.transform.parent.GetComponent<DestroyObjects>())
				{
					objectsToDisabledList.Add(hit.transform.parent.GetComponent<DestroyObjects>());
					hit.transform.parent.GetComponent<DestroyObjects>().Enable();
				}
				if(hit.collider.tag == "Enemy")
				{
					if(hit.transform.GetComponent<EnemyAIBase>().color == curColor)
					{
						hit.transform.SendMessage("AttackThisAI");
					}
				}
				else if(hit.collider.tag == "Holder")
				{
					curColor = hit.transform.GetComponent<HolderScript>().color;
					hit.transform.SendMessage("Attack");
				}
				else if (hit.transform.parent 
				    && hit.transform.parent.GetComponent<DestroyObjects>()
				    && hit.transform.GetComponent<Rigidbody>())
				{
					curColor = hit.transform.parent.GetComponent<DestroyObjects>().color;
					hit.transform.GetComponent<destructioner>().RemoveConstraints();
					// Pushes with a force of 7000 along the line from the shooter to the piece's
					// centre, applied at the hit point so that off-centre hits also spin the
					// piece.
					hit.transform.GetComponent<Rigidbody>().
						AddForceAtPosition(Vector3.Normalize(hit.transform.position - thisTransform.position) * 7000.0f,
						                   hit.point);
					
					hit.transform.parent.GetComponent<DestroyObjects>().onHit(hit.point);
				}
			}
		}
	}
}
