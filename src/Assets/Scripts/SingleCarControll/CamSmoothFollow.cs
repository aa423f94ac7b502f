/*
 * Each LateUpdate turns the camera rotationDamping × deltaTime of the way to the target's heading,
 * then sets it height above and distance behind the target along that new heading.
 */
using System;
using UnityEngine;

[Serializable]
public class CamSmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;
	public float rotationDamping = 5;
	
	public virtual void  LateUpdate()
	{
		float heading = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		transform.eulerAngles = new Vector3(0, heading, 0);
		transform.position = target.position;
		transform.Translate(0, height, -distance);
	}
}
