/*
 * Turns the object with the mouse according to axes: yaw from Mouse X, pitch from Mouse Y clamped
 * between minimumY and maximumY.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour 
{
	
	/*------------------------------------------*/
	public enum RotationAxes {MouseXAndY=0, MouseX=1,MouseY=2}
	public RotationAxes axes = RotationAxes.MouseXAndY;
	
	public float sensitivityX =15f;
	public float sensitivityY =15f;
	
	public float minimumX= -360f;
	public float maximumX= 360f;
	
	public float minimumY = -60F;
	public float maximumY= 60f;
	
	/// <summary>
	/// Pitch is kept here instead of read back from the Euler angles, so clamping avoids their
	/// 0..360 wrap; for example 55 plus 10 of input clamps to 60.
	/// </summary>
	float rotationY =0f;
	/*------------------------------------------*/
	
	void Update()
	
	{
		if(axes==RotationAxes.MouseXAndY)		
		{   
			// Yaw builds on the current angle without any limit.
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			
			rotationY +=Input.GetAxis("Mouse Y")*sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			// Pitch is negated so moving the mouse up tilts the view up.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
			
		}	
		else if(axes==RotationAxes.MouseX)
		{
			// Yaw-only mode turns about the local y axis with no clamp.
			transform.Rotate(0,Input.GetAxis("Mouse X")*sensitivityX,0);
		}
		else
		{
			rotationY +=Input.GetAxis("Mouse Y")*sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			
			transform.localEulerAngles= new Vector3(-rotationY,transform.localEulerAngles.y,0);
			
		}
		
		
	}
	
	
	void Start()
	{
		
	}
	
}
