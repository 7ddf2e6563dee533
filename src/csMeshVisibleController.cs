/*
 * Added to the first child with a MeshRenderer of an object that has none of its own: passes that
 * child's OnBecameVisible and OnBecameInvisible on to parent.
 */
using UnityEngine;

public class csMeshVisibleController : MonoBehaviour {

	public GameObject parent;

	void OnBecameVisible()
	{
		parent.SendMessage("OnBecameVisible", SendMessageOptions.DontRequireReceiver);
	}

	void OnBecameInvisible()
	{
		parent.SendMessage("OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
	}
}
