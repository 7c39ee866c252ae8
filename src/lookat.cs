/*
 * Every frame zeroes the rotation's raw y component, then points the object at target.
 */
using UnityEngine;
using System;

[Serializable]
public class lookat : MonoBehaviour
{
	public Transform target;
	public virtual void  Start (){}
	
	public virtual void  Update (){
		Quaternion rotate= transform.rotation;rotate.y=0;transform.rotation = rotate;
		transform.LookAt(target, transform.up);
	}
}
