// Plain stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static List<Object> objects = new List<Object> ();
		public Object () { objects.Add (this); }
		public static Object FindObjectOfType (Type type) { return objects.Find (type.IsInstanceOfType); }
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public Component GetComponent (Type type) { return components.Find (type.IsInstanceOfType); }
		public void SendMessage (string methodName)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return (Camera)gameObject.GetComponent (typeof (Camera)); } }
	}

	public class MonoBehaviour : Component { }

	public class LensFlare : Component { }

	public class Transform
	{
		public Vector3 position;
		/// <summary>
		/// In this stub, forward is a stored vector that starts at zero and changes only through
		/// LookAt. Unity instead derives it from rotation, so it starts at 0 0 1.
		/// </summary>
		public Vector3 forward;
		public void LookAt (Vector3 point)
		{
			Vector3 d = point - position;
			float length = MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			forward = new Vector3 (d.x / length, d.y / length, d.z / length);
		}
	}

	public class Camera : Component
	{
		public Vector3 WorldToScreenPoint (Vector3 point)
		{
			Vector3 d = point - transform.position;
			// Ignores camera rotation and field of view, as if looking along +z with 90 degrees
			// vertically; Unity uses the camera's projection.
			float scale = Screen.height / 2 / d.z;
			return new Vector3 (Screen.width / 2 + d.x * scale, Screen.height / 2 + d.y * scale, d.z);
		}
	}

	public static class Screen
	{
		public static int width = 640, height = 480;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute (Type type) { }
	}
}
