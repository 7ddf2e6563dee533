/*
 * Inspector data for one path node: its pause length and name.
 */
using UnityEngine;

public class SplineNodeProperties : MonoBehaviour
{
	public float BreakTime = 0.0f;
	public string Name;
}
