/*
 * Sways a help hand along x around its starting position by a curve evaluated on global time,
 * updating only while it is visible.
 */
using UnityEngine;

public class HelpHand : MonoBehaviour {

	
	public AnimationCurve _curve;

	private Vector3 startPosition;
	private Vector3 tempPosition;

	// Use this for initialization
	void Start () 
	{
		startPosition=this.transform.position;
		enabled=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempPosition=this.transform.position;
		tempPosition.x=_curve.Evaluate(Time.time)+startPosition.x;
		this.transform.position=tempPosition;
	}

	void OnBecameVisible() 
	{
		enabled = true;
	}
	void OnBecameInvisible() 
	{
		enabled = false;
	}

}
