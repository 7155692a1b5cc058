using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state and PlayerPrefs, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from cleared PlayerPrefs, no input and a new, empty scene.</summary>
public abstract class SceneTest
{
	protected readonly StringWriter Console = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("test");
		Input.mouseButton = false;
		Input.touches = new Touch[0];
		System.Console.SetOut(Console);
	}

	protected static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		return Scenes.Make(name, parent, active);
	}

	protected static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	protected static GUITexture Button(string name, float x)
	{
		GUITexture button = Add<GUITexture>(name);
		button.pixelInset = new Rect(x, 0, 50, 50);
		return button;
	}

	/// <summary>The mouse over a point, the button down for a frame, then up for a frame.</summary>
	protected static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButton = true;
		Frames.Play(0.1f);
		Input.mouseButton = false;
		Frames.Play(0.1f);
	}

	protected static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
	}
}
