using UnityEngine;

/// <summary>
/// Each instance is one on-screen touch button, and its role comes from whichever bool is ticked.
/// Pressing a button sets the shared static flag and clears the opposite one (race against brake,
/// left against right). This script clears a flag only when its opposite is touched.
/// </summary>
public class BikeMobileControl : MonoBehaviour
{
	public bool RaceButton;
	public bool BrakeButton;
	public bool LeftButton;
	public bool RightButton;
	public static bool RaceButtonPressed;
	public static bool BrakeButtonPressed;
	public static bool LeftButtonPressed;
	public static bool RightButtonPressed;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		foreach(Touch touch in Input.touches)
		{
			// HitTest checks the touch's screen position against this object's GUITexture.
			if(RaceButton && GetComponent<GUITexture>().HitTest(touch.position))
			{
				
				RaceButtonPressed = true;
				BrakeButtonPressed = false;
				
			}
			
			if(BrakeButton && GetComponent<GUITexture>().HitTest(touch.position))
			{
				BrakeButtonPressed = true;
				RaceButtonPressed = false;
			}
			
			if(LeftButton && GetComponent<GUITexture>().HitTest(touch.position))
			{
				LeftButtonPressed = true;
				RightButtonPressed = false;
			}
			
			if(RightButton && GetComponent<GUITexture>().HitTest(touch.position))
			{
				RightButtonPressed = true;
				LeftButtonPressed = false;
			}
		}
	}
}
