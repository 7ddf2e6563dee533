/*
 * Holds one point of a path, with its position, rotation, arrival time, pause length and an easing
 * pair; it can be built from values, copied from another node, or read from a transform.
 */
using UnityEngine;

public class SplineNode
{
	internal string Name;
	internal Vector3 Point;
	internal Quaternion Rot;
	internal float ArrivalTime;
	internal float BreakTime;
	internal Vector2 EaseIO;
	
	internal SplineNode(string n, Vector3 p, Quaternion q, float tArrival, float tBreak, Vector2 io)
	{
		Name = n;
		Point = p;
		Rot = q;
		ArrivalTime = tArrival;
		BreakTime = tBreak;
		EaseIO = io;
	}
	internal SplineNode(SplineNode o)
	{
		//copy constructor
		Name = o.Name;
		Point = o.Point;
		Rot = o.Rot;
		ArrivalTime = o.ArrivalTime;
		BreakTime = o.BreakTime;
		EaseIO = o.EaseIO;
	}
	/// <summary>
	/// ArrivalTime and EaseIO keep their default zero here.
	/// </summary>
	internal SplineNode(string n, Transform t, float tBreak)
	{
		Name = n;
		Point = t.position;
		Rot = t.rotation;
		BreakTime = tBreak;
	}
	
	/// <summary>
	/// The node is left when its pause ends, so arriving at 2 with a 0.5 pause gives 2.5.
	/// </summary>
	public float GetLeaveTime()
	{
		return ArrivalTime + BreakTime;
	}
}
