/*
 * Tests for HomeSwitch on a scene from Scene.Build, which puts the camera at a given x and z -10.
 * They cover camera offsets and swipes, free pan, colour themes, light speed, tower rotation and
 * level change. Each test drives the player loop with PlayerLoop.RunFrame or Program.Wait, then
 * reads back transform positions or material properties, which the Material stub only stores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests
{
	[Fact]
	public void SetCamOffsetBringsTheCameraToItsHomeScreen()
	{
		HomeSwitch home = Scene.Build(4);
		home.SetCamOffset("2");
		Program.Wait(5);
		// From x 4, offset "2" must settle between 7.5 and 8 within the wait.
		Assert.InRange(home.transform.position.x, 7.5f, 8.0f);
	}

	[Fact]
	public void ACameraBeyondTheLimitsIsPulledBack()
	{
		HomeSwitch right = Scene.Build(20);
		right.SetCamOffset("5");
		Program.Wait(5);
		Assert.True(right.transform.position.x < 19);

		// From x 20 and from x -10, the camera must come back inside the limits even though it was
		// given an offset.
		HomeSwitch left = Scene.Build(-10);
		left.SetCamOffset("-2.5");
		Program.Wait(5);
		Assert.True(left.transform.position.x > -9);
	}

	[Fact]
	public void SwipesStepTheOffsetButNotPastTheLimits()
	{
		HomeSwitch home = Scene.Build(4);
		home.SetSimulateCamOffset("LEFT");
		// One LEFT swipe reads 1.25; two RIGHT swipes then step down 0.25 each, to 0.75.
		Assert.Equal(1.25f, home.camOffsetFactor);
		home.SetSimulateCamOffset("RIGHT");
		home.SetSimulateCamOffset("RIGHT");
		Assert.Equal(0.75f, home.camOffsetFactor);

		// At x 15 a LEFT swipe, and at x -6.5 a RIGHT swipe, both leave the factor at 0.75.
		home.transform.position = new Vector3(15, 0, -10);
		home.SetSimulateCamOffset("LEFT");
		Assert.Equal(0.75f, home.camOffsetFactor);
		home.transform.position = new Vector3(-6.5f, 0, -10);
		home.SetSimulateCamOffset("RIGHT");
		Assert.Equal(0.75f, home.camOffsetFactor);
	}

	[Fact]
	public void FreePanTurnsAtEachEndUntilItIsStopped()
	{
		HomeSwitch home = Scene.Build(4);
		home.SetFreePan("yes");
		float least = 4, most = 4;
		for (int frame = 0; frame < 160 * 30; frame++)
		{
			PlayerLoop.RunFrame(Program.FRAME);
			least = System.Math.Min(least, home.transform.position.x);
			most = System.Math.Max(most, home.transform.position.x);
		}
		// Over 160 * 30 frames the pan must reach both ends, -7 and 16, and overshoot neither by
		// more than 0.01.
		Assert.InRange(least, -7.01f, -7.0f);
		Assert.InRange(most, 16.0f, 16.01f);

		home.SetFreePan("no");
		float x = home.transform.position.x;
		Program.Wait(5);
		// Once stopped, the camera must close more than half its distance to home x 4 within the
		// wait.
		Assert.True(System.Math.Abs(home.transform.position.x - 4) < System.Math.Abs(x - 4) / 2);
	}
}

public class ThemeTests
{
	/// <summary>
	/// bgFlat is read under "_maincolor", the others under "_main_color". A name never set reads as
	/// all zeros, so it fails the alpha check below.
	/// </summary>
	static Color[] MainColors(HomeSwitch home)
	{
		return new[] {
			home.fog01.GetColor("_main_color"), home.fog02.GetColor("_main_color"), home.cityBox.GetColor("_main_color"),
			home.cityTile.GetColor("_main_color"), home.bgFlat.GetColor("_maincolor"), home.forGround.GetColor("_main_color"),
			home.cloud.GetColor("_main_color") };
	}

	[Fact]
	public void EachOfTheNineThemesPaintsAllSevenMaterials()
	{
		string[] themes = { "green", "red", "blue", "purple", "yellow", "dark", "pink", "darkblue", "puregreen" };
		Color[] fogs = themes.Select(theme => {
			HomeSwitch home = Scene.Build(4);
			home.ChangeColorTheme(theme);
			Assert.All(MainColors(home), color => Assert.True(color.a > 0, theme));
			return home.fog01.GetColor("_main_color");
		}).ToArray();
		// The nine themes must give nine different fog01 colours.
		Assert.Equal(themes.Length, fogs.Distinct().Count());
	}

	[Fact]
	public void RedSetsItsValuesAndAnUnknownColourLeavesThem()
	{
		HomeSwitch home = Scene.Build(4);
		home.ChangeColorTheme("red");
		Assert.Equal(new Color(1.0f, 99.0f / 255.0f, 148.0f / 255.0f, 1.0f), home.fog01.GetColor("_main_color"));
		Assert.Equal(2.5f, home.cityBox.GetFloat("_emiss_amount"));
		Color[] red = MainColors(home);

		// "orange" is not one of the themes, so all seven colours must stay as red left them.
		home.ChangeColorTheme("orange");
		Assert.Equal(red, MainColors(home));
	}

	[Fact]
	public void LightSpeedIsSetOnCityBox()
	{
		HomeSwitch home = Scene.Build(4);
		home.changeLightAnimationSpeed("slow");
		Assert.Equal(1.0f, home.cityBox.GetFloat("_speed_of_light"));
		home.changeLightAnimationSpeed("med");
		Assert.Equal(2.0f, home.cityBox.GetFloat("_speed_of_light"));
		home.changeLightAnimationSpeed("fast");
		Assert.Equal(3.0f, home.cityBox.GetFloat("_speed_of_light"));
		// The unknown "faster" must keep the last speed, 3.
		home.changeLightAnimationSpeed("faster");
		Assert.Equal(3.0f, home.cityBox.GetFloat("_speed_of_light"));
	}
}

public class TowerAndSceneTests
{
	/// <summary>
	/// The angles are rounded to one decimal so that float drift from adding a turn each frame does
	/// not break the exact match.
	/// </summary>
	static float[] Angles(Transform[] towers)
	{
		return towers.Select(t => (float)System.Math.Round(t.eulerAngles.z, 1)).ToArray();
	}

	[Fact]
	public void TowerTopsTurnAboutZUntilSetRotationNo()
	{
		HomeSwitch home = Scene.Build(4);
		Transform[] towers = GameObject.FindGameObjectsWithTag("RotatingTopTower").Select(o => o.transform).ToArray();
		// At any depth, zero too, a tower top turns at its speed.
		towers[1].position = new Vector3(6, 2, 0);
		Program.Wait(1);
		// After one wait of 1, both tops must read 10 degrees.
		Assert.Equal(new[] { 10.0f, 10.0f }, Angles(towers));

		home.SetRotation("no");
		Program.Wait(1);
		// With rotation off, the angles must not move.
		Assert.Equal(new[] { 10.0f, 10.0f }, Angles(towers));

		home.SetRotation("yes");
		Program.Wait(1);
		Assert.Equal(new[] { 20.0f, 20.0f }, Angles(towers));
	}

	[Fact]
	public void ChangeSceneLoadsTheLevel()
	{
		Scene.Build(4).changeScene("Night");
		// The level name changes at once. The stub's LoadLevel empties the scene, so no manager or
		// car may come back.
		Assert.Equal("Night", Application.loadedLevelName);
		Program.Wait(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("TrafficManager"));
		Assert.Empty(Program.Cars());
	}
}
