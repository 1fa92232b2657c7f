// A stand-in for the Unity engine, which is a host that is not rebuilt: only the members the game's
// scripts, the example and the tests call. The host and the device set Application.isPlaying and
// Input.acceleration; SendMessage runs Awake and Update as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		List<MonoBehaviour> components = new List<MonoBehaviour>();
		bool active = true;

		public bool activeSelf
		{
			get { return active; }
		}

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, null);
			}
		}

		public void SetActive (bool value)
		{
			active = value;
		}
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public struct Color
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Debug
	{
		public static void LogWarning (object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		public static bool isPlaying;
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute (string tooltip)
		{
		}
	}
}
