/*
 * Start and Update are both empty, so this component does nothing at runtime.
 */
using UnityEngine;

public class AndroidHardwareBack : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}



}
