// Stand-in for the Unity engine: time, input, preferences, scene loading, the console's drawing and
// sound lines, and the GUI, render and audio components the scripts hold. There is no renderer and
// no sound device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>The host sets the mouse button, mousePosition and touches.</summary>
	public static class Input
	{
		public static bool mouseButton;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		internal static bool wasDown;

		public static bool GetMouseButton(int button) { return button == 0 && mouseButton; }

		/// <summary>True only on the frame the button went down.</summary>
		public static bool GetMouseButtonDown(int button) { return GetMouseButton(button) && !wasDown; }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>Kept in memory; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key) { string v; return strings.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { strings[key] = value; }
		public static void DeleteAll() { ints.Clear(); strings.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>Destroys the live objects; the host then builds the objects of the named scene.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject g in GameObject.scene) g.destroyed = true;
			GameObject.scene.Clear();
			Frames.invokes.Clear();
		}
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
			Console.WriteLine("DrawLine " + start + " " + end + " " + color);
		}
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine("Gizmos.DrawLine " + from + " " + to + " " + color); }
		public static void DrawWireSphere(Vector3 center, float radius) { Console.WriteLine("Gizmos.DrawWireSphere " + center + " " + radius); }
	}

	public class Texture : Object { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("PlayClipAtPoint " + position + " volume " + volume);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>True when the screen point lies inside pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}

namespace UnityEngine.SceneManagement
{
	// Named by a using directive only; scenes load through Application.LoadLevel here.
	public static class SceneManager { }
}
