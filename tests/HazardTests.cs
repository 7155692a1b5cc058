using UnityEngine;
using Xunit;
using static Scenes;

public class HazardTests : SceneTest
{
	[Fact]
	public void StartObjectsShowUntilABodyEntersThenEndObjectsTakeOver()
	{
		ActivatingBikes.starting = true;
		ActivatingBikes gate = Add<ActivatingBikes>("Gate");
		gate.Starting = new[] { Make("StartBikes", null, false) };
		gate.Ending = new[] { Make("EndBikes", null, false) };
		Frames.Play(0.1f);
		Assert.True(gate.Starting[0].activeSelf);
		GameObject truck = Make("Truck");
		gate.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("Body", truck.transform));
		Assert.False(truck.activeSelf);
		Assert.True(gate.Ending[0].activeSelf);

		Application.LoadLevel("test");
		ActivatingBikes reloaded = Add<ActivatingBikes>("Gate");
		reloaded.Ending = new[] { Make("EndBikes") };
		Frames.Play(0.1f);
		Assert.False(reloaded.Ending[0].activeSelf);
	}

	[Fact]
	public void AICarHittingTheTruckStopsItAndShowsGameOverTwoSecondsLater()
	{
		PointsAccordingToLevel level = Add<PointsAccordingToLevel>("LevelPoints");
		level.Level_Points = new GameObject[0];
		level.GameOver = Make("GameOver");
		RCCCarControllerV2 truck = Add<RCCCarControllerV2>("Truck");
		GameObject bumper = Make("Bumper", Make("Body", truck.transform).transform);
		bumper.AddComponent<TruckCollision>();
		GameObject ai = Make("AICar");
		ai.tag = "AI";
		Frames.Play(0.1f);
		bumper.SendMessage("OnCollisionEnter", new Collision { gameObject = ai });
		Assert.False(truck.enabled);
		Frames.Play(0.5f, 3);
		Assert.False(level.GameOver.activeSelf);
		Frames.Play(0.5f);
		Assert.True(level.GameOver.activeSelf);
	}

	[Fact]
	public void TruckAtTheShowRoomHidesTheCanvasBrakesAndFades()
	{
		RCCCarControllerV2 truck = Add<RCCCarControllerV2>("Truck");
		Collider body = Add<BoxCollider>("Body", Make("Colliders", truck.transform).transform);
		TruckPointCollision showRoom = Add<TruckPointCollision>("ShowRoom");
		showRoom.CanvasGameObject = Make("Canvas");
		FadeScript fade = showRoom.gameObject.AddComponent<FadeScript>();
		fade.enabled = false;
		Frames.Play(0.1f);
		showRoom.gameObject.SendMessage("OnTriggerEnter", body);
		Assert.False(showRoom.CanvasGameObject.activeSelf);
		Assert.Equal(1f, truck.brakeInput);
		Assert.Equal(1f, truck.handbrakeInput);
		Assert.True(fade.enabled);
	}

	[Fact]
	public void WaterSplashesDropsWaterAndFades()
	{
		Add<SoundEffectsHelper>("Sound").WaterSplashSound = new AudioClip();
		GameObject drops = Make("WaterDrops");
		drops.tag = "Effect";
		Add<ParticleScript>("Particles").WaterDropEffect = drops;
		GameObject water = Make("Water");
		water.AddComponent<WaterGameOverScript>();
		FadeScript fade = water.AddComponent<FadeScript>();
		fade.enabled = false;
		BoxCollider body = Add<BoxCollider>("Body");
		body.transform.position = new Vector3(3, 0, 4);
		Frames.Play(0.1f);
		water.SendMessage("OnTriggerEnter", body);
		Assert.Contains("PlayClipAtPoint (0.0, 0.0, 0.0) volume 1", Console.ToString());
		drops.SetActive(false);
		Assert.Equal(body.transform.position, GameObject.FindWithTag("Effect").transform.position);
		Assert.False(body.enabled);
		Assert.True(fade.enabled);
	}

	[Fact]
	public void StonesFallWhenTheBodyEnters()
	{
		Rigidbody stone = Add<Rigidbody>("Stone");
		stone.isKinematic = true;
		stone.useGravity = false;
		StonesEnable trigger = Add<StonesEnable>("StonesTrigger");
		trigger.Stones = new[] { stone.gameObject };
		Frames.Play(0.1f);
		trigger.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("Body"));
		Assert.False(stone.isKinematic);
		Assert.True(stone.useGravity);
	}

	[Fact]
	public void TouchButtonsSetTheirStateAndClearTheOpposite()
	{
		BikeMobileControl.RaceButtonPressed = BikeMobileControl.BrakeButtonPressed = false;
		Button("Race", 0).gameObject.AddComponent<BikeMobileControl>().RaceButton = true;
		Button("Brake", 100).gameObject.AddComponent<BikeMobileControl>().BrakeButton = true;
		Input.touches = new[] { new Touch { position = new Vector2(10, 10) } };
		Frames.Play(0.1f);
		Assert.True(BikeMobileControl.RaceButtonPressed);
		Input.touches = new[] { new Touch { position = new Vector2(110, 10) } };
		Frames.Play(0.1f);
		Assert.True(BikeMobileControl.BrakeButtonPressed);
		Assert.False(BikeMobileControl.RaceButtonPressed);
	}

	[Fact]
	public void TyreFollowsItsWheel()
	{
		GameObject wheel = Make("Wheel");
		Transform tyre = Add<TyreRotation>("Tyre").transform;
		tyre.GetComponent<TyreRotation>().Tyre = wheel;
		Frames.Play(0.1f);
		wheel.transform.eulerAngles = new Vector3(30, 40, 0);
		Frames.Play(0.1f);
		Assert.Equal(wheel.transform.rotation, tyre.rotation);
	}

	[Fact]
	public void AdsStartTheThreeServicesAndTheButtonsShowThem()
	{
		testheyzap ads = Add<testheyzap>("Ads");
		Frames.Play(0.1f);
		ads.ADBuddiesShow();
		ads.HeyzapShow();
		ads.AdmobInterstitial();
		string output = Console.ToString();
		foreach (string line in new[] { "HeyzapAds.Start Heyzap-Pub-ID", "AdBuddiz.SetAndroidPublisherKey AddBuddies-Pub-ID", "AdBuddiz.CacheAds", "InterstitialAd.LoadAd Admob-Inter-ID", "AdBuddiz.ShowAd", "HeyzapAds.ShowMediationTestSuite", "InterstitialAd.Show Admob-Inter-ID" })
		{
			Assert.Contains(line, output);
		}
	}
}
