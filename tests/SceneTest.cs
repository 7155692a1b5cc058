using System.IO;
using UnityEngine;
using Xunit;
using static Scenes;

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

	protected static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
	}
}
