/*
 * Makes the last woken race scene shared, and holds the player's engine.
 */
using UnityEngine;

public class RaceScene : MonoBehaviour 
{
	public static RaceScene instance;
	public XCarEngine playerCarEngine;

	void Awake ()
	{
		instance = this;
	}
}
