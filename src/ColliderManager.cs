/*
 * Keeps a rigidbody kinematic and this script disabled while the object is off screen, and
 * switches both back when it becomes visible. When the object has no MeshRenderer of its own, the
 * first child renderer gets a csMeshVisibleController whose parent is this object.
 */
using UnityEngine;

public class ColliderManager : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		MeshRenderer meshRenderer=gameObject.GetComponent<MeshRenderer>();
		
		if(meshRenderer==null)
		{
			MeshRenderer[] childRenderers=gameObject.GetComponentsInChildren<MeshRenderer>();
			if(childRenderers.Length>0)
			{
				csMeshVisibleController csm=childRenderers[0].gameObject.AddComponent<csMeshVisibleController>();
				csm.parent=gameObject;
			}
		}
		
		
		enabled = false;
		rigidbody.isKinematic = true;
	}
	
	void OnBecameVisible() 
	{
		enabled = true;
		rigidbody.isKinematic = false;
	}
	void OnBecameInvisible() 
	{
		rigidbody.isKinematic=true;
		enabled = false;
	}
	
}
