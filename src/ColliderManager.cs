using UnityEngine;

public class ColliderManager : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		MeshRenderer _ff=(MeshRenderer)gameObject.GetComponent<MeshRenderer>();
		
		if(_ff==null)
		{
			MeshRenderer[] _componentArray=(MeshRenderer[])gameObject.GetComponentsInChildren<MeshRenderer>();
			if(_componentArray.Length>0)
			{
				csMeshVisibleController csm=(csMeshVisibleController) _componentArray[0].gameObject.AddComponent<csMeshVisibleController>();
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
