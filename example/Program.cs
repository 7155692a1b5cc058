// Does Unity's part with the engine stand-in: builds the stage menu and the level in code, as their
// scene files would fill them, and plays the main flow, printing what the game's scripts produce.
using UnityEngine;

public class Level
{
	public PointsCollection Points;
	public Collider Body;
	public GUIText Countdown, Mission;
}

public static class Scenes
{
	public static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.SetActive(active);
		return g;
	}

	/// <summary>A press as a player makes it: the mouse over a point, the button down for a frame, then up for a frame.</summary>
	public static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButton = true;
		Frames.Play(0.1f);
		Input.mouseButton = false;
		Frames.Play(0.1f);
	}

	/// <summary>Fifteen tiles of 80 pixels in rows of five, the first at (0, 0).</summary>
	public static StagesEnables BuildMenu()
	{
		StagesEnables stages = Make("Stages").AddComponent<StagesEnables>();
		stages.LookTexture = new Texture();
		stages.StagesObjects = new Transform[15];
		stages.StageTexture = new Texture[15];
		for (int i = 0; i < 15; i++)
		{
			GUITexture tile = Make("Stage" + (i + 1)).AddComponent<GUITexture>();
			tile.pixelInset = new Rect(100 * (i % 5), 100 * (i / 5), 80, 80);
			stages.StagesObjects[i] = tile.transform;
			stages.StageTexture[i] = new Texture();
		}
		return stages;
	}

	/// <summary>The first level's checkpoint set with three checkpoints, nine cameras, the car, arrow, countdown and mission text.</summary>
	public static Level BuildLevel()
	{
		Level level = new Level();
		GameObject car = Make("Car");
		car.AddComponent<RCCCarControllerV2>();
		level.Body = Make("Body", car.transform).AddComponent<BoxCollider>();
		GameObject set = Make("Level1 Points");
		level.Points = set.AddComponent<PointsCollection>();
		level.Points.Points = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			level.Points.Points[i] = Make("Point" + (i + 1), set.transform, i == 0);
			level.Points.Points[i].transform.position = new Vector3(30 * (i % 2), 0, 50 * (i + 1));
			level.Points.Points[i].AddComponent<PointCollision>();
		}
		level.Points.LevelComplete = Make("LevelComplete", null, false);
		level.Points.DisableObject_WhenLevelCompletes = new[] { Make("Controls") };
		// Only the chosen car's first camera is on; each Cam1 carries the car camera's scripts.
		for (int c = 1; c <= 3; c++)
		{
			for (int k = 1; k <= 3; k++)
			{
				GameObject cam = Make("Car" + c + "Cam" + k, null, c == 1 && k == 1);
				if (k == 1)
				{
					cam.AddComponent<RCCCarCamera>();
					cam.AddComponent<RCCCamManager>();
				}
				CameraRotation rotation = cam.AddComponent<CameraRotation>();
				rotation.enabled = false;
				rotation.Target = car.transform;
				cam.transform.position = new Vector3(0, 5, -10);
				typeof(PointsCollection).GetField(cam.name).SetValue(level.Points, cam);
			}
		}
		PointsAccordingToLevel sets = Make("LevelPoints").AddComponent<PointsAccordingToLevel>();
		sets.Level_Points = new[] { set };
		sets.GameOver = Make("GameOver");
		Make("Arrow").AddComponent<ArrowRotation>();
		Make("Particles").AddComponent<ParticleScript>().FireWorksEffect = Make("FireWorks");
		GameObject timer = Make("Timer");
		level.Countdown = timer.AddComponent<GUIText>();
		FadeScript fade = timer.AddComponent<FadeScript>();
		fade.FadeTexture = Make("Fade").AddComponent<GUITexture>();
		fade.LevelName = "menu";
		timer.AddComponent<TimerClass>().GameObjectWhichYouWantToDisable = new[] { car };
		GameObject mission = Make("Mission");
		level.Mission = mission.AddComponent<GUIText>();
		mission.AddComponent<TypeWriterEffectScript>();
		return level;
	}
}

public static class Program
{
	const float Step = 0.25f;
	static string countdown, mission;

	public static void Main()
	{
		Application.LoadLevel("menu");
		Scenes.BuildMenu();
		Frames.Play(Step);
		Scenes.Click(40, 40);
		while (Application.loadedLevelName != "level")
		{
			Frames.Play(Step);
		}
		System.Console.WriteLine("Loaded \"level\", LevelSelected " + PlayerPrefs.GetInt("LevelSelected"));
		Level level = Scenes.BuildLevel();
		foreach (GameObject point in level.Points.Points)
		{
			Play(level, 5);
			level.Body.transform.position = point.transform.position;
			point.SendMessage("OnTriggerEnter", level.Body);
			System.Console.WriteLine("Checkpoint " + point.name + ": coins " + PlayerPrefs.GetInt("Coins"));
		}
		Play(level, 1.5f);
		System.Console.WriteLine("Level complete panel shows: " + level.Points.LevelComplete.activeInHierarchy);
	}

	static void Play(Level level, float seconds)
	{
		for (float t = 0; t < seconds; t += Step)
		{
			Frames.Play(Step);
			if (level.Countdown.text != countdown) System.Console.WriteLine("Countdown " + (countdown = level.Countdown.text));
			if (level.Mission.text != mission) System.Console.WriteLine("Mission: " + (mission = level.Mission.text));
		}
	}
}
