using System;
using UnityEngine;

[Serializable]
public class CarControl : MonoBehaviour
{
	public float forwardValue;
	public float reverseValue;
	public float breakValue;
	
	public float speed = 10;
	
	// Degrees turned for each degree of the wheel and each unit driven:
	public float turnRate = 0.02f;
	
	private float steeringAngle;
	
	public virtual void  SteeringWheelRotated(float angle)
	{
		steeringAngle = angle;
	}
	
	public virtual void  Update()
	{
		// Full forward with no brake gives 1 × 1 × 10 × 0.1 = one unit per frame.
		float way = (forwardValue - reverseValue) * (1 - breakValue) * speed * Time.deltaTime;
		transform.Translate(0, 0, way);
		// The turn comes after the move, so it takes effect next frame. A standing car (way 0)
		// never turns.
		transform.Rotate(0, steeringAngle * turnRate * way, 0);
	}
}
