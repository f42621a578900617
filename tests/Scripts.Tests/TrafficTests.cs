/*
 * Tests for the carMovments traffic on the built scene: when cars come in, where they appear, how
 * fast they move and when they are gone. They also check how SetTraffic and
 * HomeSwitch.changeTrafficStat change how many cars come in. Cars are counted with Program.Cars
 * after waits or single frames.
 */
using UnityEngine;
using Xunit;

public class TrafficTests
{
	[Fact]
	public void CarsComeInAtTheRightDriveLeftAndLeavePastTheEnd()
	{
		Scene.Build(4);
		Program.Wait(0.9f);
		// No car may appear before 0.9.
		Assert.Empty(Program.Cars());

		Program.Wait(1.7f);
		// By 2.6 in all, exactly one car must be in, at x 17 to 18.7 and y -2 to 3.4.
		GameObject first = Assert.Single(Program.Cars());
		Assert.InRange(first.transform.position.x, 17.0f, 18.7f);
		Assert.InRange(first.transform.position.y, -2.0f, 3.4f);
		float x = first.transform.position.x;
		PlayerLoop.RunFrame(Program.FRAME);
		// In one frame the car must move left by 2 × deltaTime, checked to three decimals.
		Assert.Equal(x - 2 * Program.FRAME, first.transform.position.x, 3);

		for (int frame = 0; frame < 30 * 30; frame++)
		{
			PlayerLoop.RunFrame(Program.FRAME);
			// During 900 more frames, no more than 7 cars may be in at once, and none may pass x
			// -22.4.
			Assert.InRange(Program.Cars().Length, 0, 7);
			Assert.All(Program.Cars(), car => Assert.True(car.transform.position.x > -22.4f));
		}
		Assert.DoesNotContain(first, Program.Cars());
		Assert.InRange(Program.Cars().Length, 5, 7);
	}
}

public class TrafficAmountTests
{
	[Fact]
	public void SetTrafficOffStopsNewCarsAndOnLetsThemComeAgain()
	{
		Scene.Build(4);
		carMovments traffic = GameObject.Find("TrafficManager").GetComponent<carMovments>();
		Program.Wait(3);
		int before = Program.Cars().Length;
		Assert.NotEqual(0, before);

		traffic.SetTraffic(false);
		Program.Wait(5);
		// While traffic is off, the count must stay exactly the same.
		Assert.Equal(before, Program.Cars().Length);

		traffic.SetTraffic(true);
		Program.Wait(3);
		Assert.True(Program.Cars().Length > before);
	}

	[Fact]
	public void ChangeTrafficStatReachesEveryTrafficManager()
	{
		HomeSwitch home = Scene.Build(4);
		GameObject second = new GameObject("TrafficManager02");
		second.tag = "TrafficManager";
		second.AddComponent<carMovments>().car = Program.carPrefabs;

		// rushhour: a car every 0.3 to 0.45 s from each, where the default lets 7 in at the most.
		home.changeTrafficStat("rushhour");
		Program.Wait(15);
		int rushhour = Program.Cars().Length;
		Assert.True(rushhour > 58, rushhour + " cars");

		home.changeTrafficStat("evening");
		Program.Wait(5);
		int unknown = Program.Cars().Length;
		// "evening" must still add more than 14 cars in 5, over what rushhour left.
		Assert.True(unknown > rushhour + 14, unknown + " cars");

		home.changeTrafficStat("no");
		Program.Wait(5);
		// "no" must leave the count unchanged.
		Assert.Equal(unknown, Program.Cars().Length);
	}
}
