using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class LevelTests : SceneTest
{
	MapCamera map;

	Level PlayLevel(int levelSelected)
	{
		PlayerPrefs.SetInt("LevelSelected", levelSelected);
		TimerClass.TimerOver = false;
		Application.LoadLevel("level");
		Level level = Scenes.BuildLevel();
		Frames.Play(0.5f);
		return level;
	}

	// Bikes whose rider colliders sit three levels below the BikeEnableDisable root; the points are the root's grandchildren.
	BikeEnableDisable BikeScene(out PointScript points)
	{
		BikeEnableDisable root = Add<BikeEnableDisable>("Bikes");
		points = Add<PointScript>("Points", root.transform);
		root.Bikes = new GameObject[3];
		root.DummyBikes = new GameObject[3];
		points.Points = new GameObject[3];
		points.DummyBikes = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			root.Bikes[i] = Make("Bike" + i, root.transform);
			BoxCollider rider = Add<BoxCollider>("Rider", Make("Frame", root.Bikes[i].transform).transform);
			rider.gameObject.tag = "Player";
			rider.transform.position = new Vector3(10 * i, 0, 0);
			root.DummyBikes[i] = Make("Waiting" + i);
			points.DummyBikes[i] = Make("Loaded" + i);
			points.Points[i] = Make("Point" + i, points.transform);
			points.Points[i].AddComponent<PointBikeCollision>();
		}
		points.GameObjectWhichYouWantToDisable = new[] { Make("Controls") };
		points.Points[2].AddComponent<FadeScript>().enabled = false;
		map = Add<MapCamera>("MapCamera");
		Frames.Play(0.1f);
		return root;
	}

	static void Ride(BikeEnableDisable root, PointScript points, int point)
	{
		points.Points[point].SendMessage("OnTriggerEnter", root.Bikes[point].transform.GetComponentsInChildren<BoxCollider>()[0]);
	}

	[Fact]
	public void LevelSetUpTurnsOnTheSelectedSetAndHandsOverTheGameOverPanel()
	{
		PlayerPrefs.SetInt("LevelSelected", 3);
		PointsAccordingToLevel level = Add<PointsAccordingToLevel>("LevelPoints");
		level.Level_Points = Enumerable.Range(1, 15).Select(i => Make("Level" + i + " Points")).ToArray();
		level.GameOver = Make("GameOver");
		Frames.Play(0.1f);
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 15).Where(i => level.Level_Points[i].activeSelf));
		Assert.Same(level.GameOver, RCCCarControllerV2.GameOver);
		Assert.Same(level.GameOver, RMCRealisticMotorcycleController.Gameover);
		Assert.False(level.GameOver.activeSelf);
	}

	[Fact]
	public void CountdownRunsOneSecondASecondThenEndsTheStageAndFades()
	{
		Level level = PlayLevel(1);
		Assert.Equal("2:00", level.Countdown.text);
		Frames.Play(1);
		Assert.Equal("1:59", level.Countdown.text);
		Frames.Play(1, 119);
		Assert.Equal("0:00", level.Countdown.text);
		Assert.False(level.Body.transform.parent.gameObject.activeSelf);
		Assert.True(TimerClass.TimerOver);
		Assert.Equal("level", PlayerPrefs.GetString("RestartLevelName"));
		Frames.Play(1, 2);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionTextAppearsWordByWord()
	{
		Level level = PlayLevel(1);
		Frames.Play(0.5f);
		Assert.Equal("Our mission", level.Mission.text);
		Frames.Play(1, 30);
		Assert.EndsWith("from the\n manufacturing company.", level.Mission.text);
	}

	[Fact]
	public void EachCheckpointPaysAndHandsOnToTheNextWhichTheArrowFollows()
	{
		Level level = PlayLevel(1);
		GameObject[] points = level.Points.Points;
		Assert.Same(points[0], PointsCollection.Object);
		points[0].SendMessage("OnTriggerEnter", level.Body);
		Assert.Equal(80, PlayerPrefs.GetInt("Coins"));
		Assert.False(points[0].activeSelf);
		Assert.True(points[1].activeSelf);
		Frames.Play(0.1f);
		Transform arrow = ArrowRotation.ArrowGameObject.transform;
		AssertNear((points[1].transform.position - arrow.position).normalized, arrow.forward);
	}

	[Fact]
	public void LastCheckpointCompletesTheLevelAndLastBikeFades()
	{
		Level level = PlayLevel(1);
		GameObject[] points = level.Points.Points;
		GameObject fireWorks = ParticleScript.Instance.FireWorksEffect;
		fireWorks.tag = "Effect";
		foreach (GameObject point in points) point.SendMessage("OnTriggerEnter", level.Body);
		Assert.Equal(240, PlayerPrefs.GetInt("Coins"));
		Assert.True(PointsCollection.Brake);
		Assert.False(ArrowRotation.ArrowGameObject.activeSelf);
		fireWorks.SetActive(false);
		Assert.Equal(points[2].transform.position, GameObject.FindWithTag("Effect").transform.position);
		Frames.Play(0.5f);
		Assert.False(level.Points.LevelComplete.activeSelf);
		Frames.Play(0.5f, 2);
		GameObject camera = level.Points.Car1Cam1;
		Assert.False(camera.GetComponent<RCCCarCamera>().enabled || camera.GetComponent<RCCCamManager>().enabled);
		Assert.True(camera.GetComponent<CameraRotation>().enabled);
		Assert.False(level.Points.DisableObject_WhenLevelCompletes[0].activeSelf);
		Assert.True(level.Points.LevelComplete.activeSelf);
		Vector3 before = camera.transform.position;
		Frames.Play(0.5f);
		Assert.NotEqual(before, camera.transform.position);
		AssertNear((level.Body.transform.parent.position - camera.transform.position).normalized, camera.transform.forward);

		Application.LoadLevel("test");
		BikeEnableDisable root = BikeScene(out PointScript bikePoints);
		for (int i = 0; i < 3; i++) Ride(root, bikePoints, i);
		Assert.True(bikePoints.Points[2].GetComponent<FadeScript>().enabled);
		Assert.True(bikePoints.DummyBikes[2].activeSelf);
		Assert.False(bikePoints.GameObjectWhichYouWantToDisable[0].activeSelf);
		Assert.False(root.Bikes[2].activeSelf);
	}

	[Fact]
	public void OutOfRangeLevelEndsTheCountdownAtOnceAndLeavesTheSets()
	{
		Level level = PlayLevel(16);
		Assert.True(level.Points.gameObject.activeSelf);
		Assert.Equal("0:00", level.Countdown.text);
		Assert.True(TimerClass.TimerOver);
		Assert.False(level.Body.transform.parent.gameObject.activeSelf);
		Assert.True(level.Countdown.GetComponent<FadeScript>().enabled);
	}

	[Fact]
	public void EachBikePointPutsThePlayerOnTheNextBikeAndTheMapFollows()
	{
		BikeEnableDisable root = BikeScene(out PointScript points);
		Assert.Equal(new[] { true, false, false }, root.Bikes.Select(b => b.activeSelf));
		Assert.Equal(new[] { false, true, true }, root.DummyBikes.Select(b => b.activeSelf));
		Ride(root, points, 0);
		Assert.Equal(new[] { false, true, false }, root.Bikes.Select(b => b.activeSelf));
		Assert.False(root.DummyBikes[1].activeSelf);
		Assert.True(points.DummyBikes[0].activeSelf);
		Assert.Equal(new[] { false, true, false }, points.Points.Select(p => p.activeSelf));
		Frames.Play(0.2f, 2);
		Assert.Equal(new Vector3(10, 50, 0), map.transform.position);
	}
}
