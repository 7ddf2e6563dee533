/*
 * Each frame keeps the projector at a fixed height above its parent, pointing straight down and
 * turned with the parent's heading.
 */
using UnityEngine;

/// <summary>
/// Script for the controller's blob shadow projector.
/// </summary>
public class BlobShadowController : MonoBehaviour
{

	public BlobShadowController()
	{
	}
	
	void Update()
	{
		// Reposition and reorient shadow projector to stay under the parent.
		transform.position = transform.parent.position + Vector3.up * 8.246965f;
		transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);
	}
}
