/*
 * Makes the last woken UI the shared instance, and hides its guide object.
 */
using UnityEngine;

public class GameUI : MonoBehaviour 
{
	public static GameUI instance;
	public GameObject guide;

	void Awake ()
	{
		instance = this;
	}

	public void hideGuide ()
	{
		guide.SetActive(false);
	}
}
