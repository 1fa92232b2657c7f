/*
 * Holds only a reference to the brake input of the car.
 */
using UnityEngine;

public class XCarEngine : MonoBehaviour 
{
	public XCarInput inputBrake;
}
