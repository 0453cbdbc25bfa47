/*
 * Turns the mouse into an aim point and classifies what it points at, publishing the result in
 * static fields that the steering, animation and missile scripts read. Each frame the cursor is
 * offset, a ray is cast through it, the field of view eases toward a wide or narrow limit, and the
 * intro lift is applied. Awake clears the statics so a reloaded scene starts with no target.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Camera : MonoBehaviour
{
	public int Target_Offset;
	public int Ray_Magnitude = 120;
	public float Field_of_View_Max = 120;
	public float Field_of_View_Min = 60;
	public float Current_Field_of_View;
	public float Field_of_View_Increment = 8;
	
	[NonSerialized]
	public static Vector2 Mouse_Position = new Vector2(0,0);
	[NonSerialized]
	public static int Cursor_X;
	[NonSerialized]
	public static int Cursor_Y;
	[NonSerialized]
	public static Vector3 Target_Point_Coordinates = new Vector3(0,0,0);
	[NonSerialized]
	public static RaycastHit Target_Point;
	
	[NonSerialized]
	public static bool Prey_Detected;
	[NonSerialized]
	public static bool Asteroid_Detected;
	
	[NonSerialized]
	public static Transform Current_Prey;
	[NonSerialized]
	public static Transform Current_Asteroid;
	
	
	public virtual void Awake ()
	{
	 	 Target_Offset_Function();
	 	 Reset_Static_Variables_Function();
	}
	
	
	
	public virtual void Update ()
	{
	 	 Target_Function();
	 	 Target_Detection_Function();
		 Camera_Field_Of_View_Function();
	 	 Camera_Intro_Transform_Function();
	}
	
	
	
	public virtual void Target_Offset_Function ()
	{
		// Thirty percent of screen height, e.g. 324 pixels on a 1080 pixel tall screen.
		Target_Offset = (int)(Screen.height*0.3f);
	}
		
		
	public virtual void Reset_Static_Variables_Function ()
	{
		
		Cursor_X = 0;
		Cursor_Y = 0;
		
		Current_Prey = null;
		Prey_Detected = false;
		
		Current_Asteroid = null;
		Asteroid_Detected = false;
		
		Mouse_Position = new Vector2(0,0);
	 	Target_Point_Coordinates = new Vector3(0,0,0);
	}
	
	
	
	public virtual void Target_Function ()
	{
		Mouse_Position = Input.mousePosition;
		
		// The aim sits above the mouse by the offset; its horizontal shift depends on the
		// orientation setting.
		Cursor_Y = (int)(Mouse_Position.y+Target_Offset);
		
		// 1 shifts left, 2 keeps centre, 3 shifts right; any other value leaves Cursor_X at its
		// previous value.
		if( Settings.Target_Offset_Orientation == 1 )
		{
			Cursor_X = (int)(Mouse_Position.x-Target_Offset);
		}
		
		
		if( Settings.Target_Offset_Orientation == 2 )
		{
			Cursor_X = (int)(Mouse_Position.x);
		}
		
		
		if( Settings.Target_Offset_Orientation == 3 )
		{
			Cursor_X = (int)(Mouse_Position.x+Target_Offset);
		}
		
		
	}
	
	
	public virtual void Target_Detection_Function ()
	{
		// Uses Cursor_X and Cursor_Y from Target_Function, so that call must run first in the
		// frame.
		Ray Target_Ray = Camera.main.ScreenPointToRay(new Vector2(Cursor_X,Cursor_Y));
			
		if( Physics.Raycast(Target_Ray, out Target_Point, Ray_Magnitude) )
		{
			// A prey hit sets Current_Prey and clears the asteroid, but leaves
			// Target_Point_Coordinates at its last value.
			if( Target_Point.collider.tag == "Space_Seal_Collider" || Target_Point.collider.tag == "Space_Penguin_Collider" )
			{
				Prey_Detected = true;
				Current_Asteroid = null;
				Asteroid_Detected = false;
				Current_Prey = Target_Point.collider.transform;
			}
			
			
		
		// Hits tagged neither prey nor Asteroid change nothing, so the previous frame's flags and
		// targets stay in place.
		if( Target_Point.collider.tag == "Asteroid" )
		{
			Current_Prey = null;
			Prey_Detected = false;
			
			Asteroid_Detected = true;
			Target_Point_Coordinates = Target_Point.point;
			Current_Asteroid = Target_Point.collider.transform;
		}
		
		
		}
		
		
		else
		{
		
		Current_Prey = null;
		Prey_Detected = false;
		
		Current_Asteroid = null;
		Asteroid_Detected = false;
		
		// With no hit, the free aim point is 120 units along the ray, which Player_Controls steers
		// toward.
		Target_Point_Coordinates = Target_Ray.GetPoint(Ray_Magnitude);
		}
		
		
		
	}
	
	
	public virtual void Camera_Field_Of_View_Function ()
	{
		Current_Field_of_View = camera.fieldOfView;
		
		// Widens 8 degrees per second toward 120 while chasing; after game over with prey still
		// flagged, neither branch runs and the view holds.
		if( !Game_State.Game_Over && Prey_Detected && Current_Field_of_View < Field_of_View_Max )
		{
		  	camera.fieldOfView = camera.fieldOfView + Field_of_View_Increment*Time.deltaTime;
		}
		
		
		if( !Prey_Detected && Current_Field_of_View > Field_of_View_Min )
		{
		  	camera.fieldOfView = camera.fieldOfView - Field_of_View_Increment*Time.deltaTime;
		}
		
		
	}
	
	
	public virtual void Camera_Intro_Transform_Function ()
	{
		// Lifts the camera 0.2 units per second until its local height reaches 1, so from 0 it
		// takes about five seconds; after the intro it is pinned at (0, 1, -2).
		if( Game_State.Intro && !Game_State.Paused )
		{
		if( transform.localPosition.y < 1 )
		{
		 	Vector3 Position = transform.localPosition;
		 	Position.y = Position.y+.2f*Time.deltaTime;
		 	transform.localPosition = Position;
		}
		
		
		}
		
		
		if( !Game_State.Intro )
		{
		  	Vector3 Reset_Position = transform.localPosition;
		  	Reset_Position.x = 0;
		  	Reset_Position.y = 1;
		  	Reset_Position.z = -2;
		  	transform.localPosition = Reset_Position;
		}
		
		
	}
	
	
}
