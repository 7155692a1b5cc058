using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests : SceneTest
{
	GameObject[] ShowRoom(GameObject lockText)
	{
		GameObject[] cars = { Make("Car1"), Make("Car2"), Make("Car3") };
		foreach (string name in new[] { "Next Button", "Previous Button" })
		{
			Button_Which_Show_Car_OneByOne button = Button(name, name == "Next Button" ? 0 : 100).gameObject.AddComponent<Button_Which_Show_Car_OneByOne>();
			button.Car1 = cars[0];
			button.Car2 = cars[1];
			button.Car3 = cars[2];
			button.LockText = lockText;
		}
		return cars;
	}

	GameObject CarSelect()
	{
		GameObject lockText = Make("LockText");
		lockText.AddComponent<GUIText>();
		ShowRoom(lockText);
		Button("Select", 200).gameObject.AddComponent<SelectCar>().LockText = lockText;
		Frames.Play(0.1f);
		return lockText;
	}

	[Fact]
	public void StageMenuOpensTilesUpToWhichLevelAndLoadsThePressedOne()
	{
		PlayerPrefs.SetInt("WhichLevel", 2);
		StagesEnables stages = Scenes.BuildMenu();
		Frames.Play(0.1f);
		for (int i = 0; i < 15; i++)
		{
			Assert.Same(i <= 2 ? stages.StageTexture[i] : stages.LookTexture, stages.StagesObjects[i].GetComponent<GUITexture>().texture);
		}
		Click(140, 40);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal(0.4f, stages.StagesObjects[1].GetComponent<GUITexture>().color.a);
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void ShowRoomButtonsCycleTheThreeCarsWithWrap()
	{
		GameObject[] cars = ShowRoom(Make("LockText"));
		Frames.Play(0.1f);
		Assert.True(cars[0].activeSelf);
		Click(110, 10);
		Assert.Equal(new[] { false, false, true }, new[] { cars[0].activeSelf, cars[1].activeSelf, cars[2].activeSelf });
		Assert.Equal(2, Button_Which_Show_Car_OneByOne.CarSelectedIndex);
		Click(10, 10);
		Assert.Equal(new[] { true, false, false }, new[] { cars[0].activeSelf, cars[1].activeSelf, cars[2].activeSelf });
	}

	[Fact]
	public void CoinsUnlockACarThatIsThenChosen()
	{
		PlayerPrefs.SetInt("Coins", 1000);
		CarSelect();
		Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
		Click(10, 10);
		Click(210, 10);
		Assert.Equal(2, SelectCar.SelectedCar);
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void LockedStageTileAndLockedCarOnlyShowTheLock()
	{
		StagesEnables stages = Scenes.BuildMenu();
		Frames.Play(0.1f);
		Click(140, 40);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal(0.5f, stages.StagesObjects[1].GetComponent<GUITexture>().color.a);
		Application.LoadLevel("test");

		PlayerPrefs.SetInt("Coins", 1500);
		GameObject lockText = CarSelect();
		Click(110, 10);
		Click(210, 10);
		Assert.True(lockText.activeSelf);
		Assert.Equal("Unlock When You Have 2000 Coins", lockText.GetComponent<GUIText>().text);
		Assert.Equal("test", Application.loadedLevelName);
	}
}
