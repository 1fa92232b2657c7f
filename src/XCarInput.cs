/*
 * A car control input that holds a capped value and a pressed flag, and forwards press down and up
 * to subscribers; it does nothing when there are none.
 */
using UnityEngine;

public class XCarInput : MonoBehaviour 
{
	public float inputValue;
	[System.NonSerialized]
	public bool pressed;
	public float maxValue = 1.0f;
	
	public delegate void PressDelegate(XCarInput sender);
	
	public event PressDelegate OnPressDown;
	public event PressDelegate OnPressUp;
	
	public void FirePressDown ()
	{
		if (OnPressDown != null)
			OnPressDown(this);
	}
	
	public void FirePressUp ()
	{
		if (OnPressUp != null)
			OnPressUp(this);
	}
	
}
