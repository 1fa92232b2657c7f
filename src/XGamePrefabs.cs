/*
 * Exposes prefab and effect references through a static instance; every Awake overwrites it, so
 * the object that wakes last wins.
 */
using UnityEngine;

public class XGamePrefabs : MonoBehaviour 
{
	public static XGamePrefabs instance;
	public Object uiPaintListItem;
	public Object uiLevelItem;
	public Object uiMatchListItem;
	public GameObject[] obstacleAiCar;
	public Object projector;
	public Object fxImpact;
	public Object fxDriftSmoke;

	void Awake ()
	{
		instance = this;
	}
}
