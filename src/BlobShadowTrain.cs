/*
 * Each frame holds the projector a fixed height above its parent, aiming down and rotating as the
 * parent's forward direction turns.
 */
using UnityEngine;

/// <summary>
/// Script for the train's blob shadow projector.
/// </summary>
public class BlobShadowTrain : MonoBehaviour
{
	
	public BlobShadowTrain()
	{
	}
	
	void Update()
	{
		// Reposition and reorient shadow projector to stay under the parent.
		transform.position = transform.parent.position + Vector3.up * 5.7f;
		transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);
	}
}
