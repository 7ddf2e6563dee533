/*
 * Animates a hint finger along one axis by adding an animation curve, evaluated on global time, to
 * the position captured in Start; it only updates while a camera sees it.
 */
using UnityEngine;

public class FingerMoveAtFirstScene: MonoBehaviour {

	/// <summary>
	/// 1 moves along negative x, 2 positive x, 3 negative y, 4 positive y; any other value leaves
	/// the position as it is.
	/// </summary>
	public int directionCount=0;

	public AnimationCurve UpDownLeftRight;
	
	private Vector3 tempPosition;
	private Vector3 ObjectStartTransformPosition;
	/*EOF class VALIABLES*/

	void Start () 
	{
		tempPosition=this.gameObject.transform.position;
		ObjectStartTransformPosition=this.gameObject.transform.position;
		enabled=false;
	}

	// Update is called once per frame
	void Update () 
	{
		tempPosition=this.gameObject.transform.position;
		switch(directionCount)
		{
		case 1:
			// The offset comes from the absolute Time.time, so a curve value of 0.2 puts x at the
			// start x minus 0.2 rather than adding a step each frame.
			tempPosition.x=-UpDownLeftRight.Evaluate(Time.time)+ObjectStartTransformPosition.x;
			break;
		case 2:
			tempPosition.x=UpDownLeftRight.Evaluate(Time.time)+ObjectStartTransformPosition.x;
			break;
		case 3:
			tempPosition.y=-UpDownLeftRight.Evaluate(Time.time)+ObjectStartTransformPosition.y;
			break;
		case 4:
			tempPosition.y=UpDownLeftRight.Evaluate(Time.time)+ObjectStartTransformPosition.y;
			break;
		default:
			break;
		}
                this.gameObject.transform.position=tempPosition;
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
