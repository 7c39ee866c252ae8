/*
 * Moves the attached CharacterController each frame from the horizontal and vertical input axes,
 * turned into camera-relative directions flattened onto the ground; Start caches the components
 * Update needs.
 */
using UnityEngine;
using System;

[Serializable]
public class ControlCharacter : MonoBehaviour
{
	private Transform thisTransform;
	private CharacterController character;
	public bool stop= false;
	public float speed = 5.0f;
	private Vector3 velocity;
	public Transform cameraTransform;
	public GameObject Player;
	public virtual void  Start (){
		thisTransform = GetComponent<Transform>();
		character = GetComponent<CharacterController>();
	}
	
	public virtual void  FaceMovementDirection (){
	}
	
	public virtual void  Update (){
		Vector3 directionVector= cameraTransform.TransformDirection( new Vector3(Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")) );
		directionVector.y = 0;
		// Input shorter than 0.1 leaves the facing unchanged.
		if (!(directionVector.magnitude <= 0.1f)) {
			thisTransform.forward=directionVector.normalized;
		}
		Vector3 movingVector= cameraTransform.TransformDirection( new Vector3(Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")) );
		movingVector.y = 0;
		movingVector.Normalize();
		if(!(stop)){
			Vector2 movementAbs= new Vector2(Mathf.Abs(Input.GetAxis ("Horizontal")), Mathf.Abs(Input.GetAxis ("Vertical")));
			// Scaling the normalized vector by the larger axis gives full diagonal input speed,
			// not about 1.41 times speed.
			movingVector *= speed * (movementAbs.x <= movementAbs.y ? movementAbs.y : movementAbs.x);
		}
		if(!(stop)){
			movingVector+=velocity;
			movingVector+=Physics.gravity;
			// Gravity joins after scaling; deltaTime turns this per-second sum into one frame's
			// move.
			movingVector*=Time.deltaTime;
			character.Move(movingVector);
		}else {
			movingVector*=0;
		}
	}
}
