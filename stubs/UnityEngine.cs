// A plain stand-in for the Unity engine, with only the members the scripts call.
// Turns are about the vertical axis only, as the scripts make them; GUI.Box prints a line.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		public static float Angle(Vector2 a, Vector2 b)
		{
			float lengths = Distance(a, zero) * Distance(b, zero);
			return lengths == 0 ? 0 : MathF.Acos(Math.Clamp((a.x * b.x + a.y * b.y) / lengths, -1, 1)) * 180 / MathF.PI;
		}
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Rect(float x, float y, float width, float height)
	{
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public class Transform
	{
		private Vector3 angles;
		public Vector3 position;
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(0, (value.y % 360 + 360) % 360, 0);
		}

		public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(0, angles.y + y, 0);

		public void Translate(float x, float y, float z)
		{
			float a = angles.y * MathF.PI / 180;
			position = new Vector3(position.x + x * MathF.Cos(a) + z * MathF.Sin(a), position.y + y, position.z + z * MathF.Cos(a) - x * MathF.Sin(a));
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { }

	public enum SendMessageOptions { DontRequireReceiver }

	public class GameObject
	{
		public Transform transform = new Transform();
		private List<Component> components = new();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// No receiver is required:
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.DontRequireReceiver)
		{
			foreach (Component component in components)
			{
				// Unity's SendMessage also reaches private methods; GetMethod(methodName) here
				// finds only public ones, so a non-public Update in a script would not be called.
				MethodInfo method = component.GetType().GetMethod(methodName);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	/// <summary>
	/// Screen, Time and Input are plain writable fields in this stub, so the scene can set them; in
	/// Unity these members are read-only.
	/// </summary>
	public static class Screen { public static int width, height; }

	public static class Time { public static float deltaTime; }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input { public static Touch[] touches = new Touch[0]; }

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		/// <summary>
		/// Unity scales this tolerance with the sizes of a and b, while this stub uses a fixed
		/// 1e-5.
		/// </summary>
		public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-5f;

		// The shorter way round, t within 0..1:
		public static float LerpAngle(float a, float b, float t)
		{
			float turn = (b - a) % 360;
			if (turn > 180) turn -= 360;
			else if (turn < -180) turn += 360;
			return a + turn * Math.Clamp(t, 0, 1);
		}
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public class Texture { }

	public class Texture2D : Texture { }

	public class GUIStyle { }

	public class GUISkin { public GUIStyle label = new GUIStyle(); }

	// The turn in force:
	public struct Matrix4x4 { public float angle; public Vector2 pivot; }

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix;

		public static void Box(Rect position, Texture image, GUIStyle style) => Console.WriteLine($"box {position.x} {position.y} {position.width} {position.height} turned {matrix.angle} about {matrix.pivot.x} {matrix.pivot.y}");
	}
}
