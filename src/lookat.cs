using UnityEngine;
using System;

[Serializable]
public class lookat : MonoBehaviour
{
	public Transform target;
	public virtual void  Start (){}
	
	public virtual void  Update (){
		float y= 0;
		Quaternion rotate= (transform.rotation);rotate.y=y;transform.rotation = rotate;
		// Passing the current up keeps the existing roll while facing the target.
		transform.LookAt(target, transform.up);
	}
}
