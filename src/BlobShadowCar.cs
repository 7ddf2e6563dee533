/*
 * Attached to a shadow projector; its Update does nothing.
 */
using UnityEngine;

/// <summary>
/// Script for the car's blob shadow projector.
/// </summary>
public class BlobShadowCar : MonoBehaviour
{
	
	public BlobShadowCar()
	{
	}
	
	void Update()
	{
	}
}
