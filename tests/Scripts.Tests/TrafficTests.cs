using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests
{
	[Fact]
	public void CarsComeInAtTheRightDriveLeftAndLeavePastTheEnd()
	{
		Scene scene = new Scene();
		scene.AddTrafficManager();
		Scene.Run(0.9f);
		Assert.Empty(scene.Cars());

		Scene.Run(1.7f);
		GameObject first = Assert.Single(scene.Cars());
		Assert.InRange(first.transform.position.x, 17.0f, 18.7f);
		Assert.InRange(first.transform.position.y, -2.0f, 3.4f);
		float x = first.transform.position.x;
		PlayerLoop.RunFrame(Scene.FRAME);
		Assert.Equal(x - 2 * Scene.FRAME, first.transform.position.x, 3);

		for (int frame = 0; frame < 30 * 30; frame++)
		{
			PlayerLoop.RunFrame(Scene.FRAME);
			Assert.InRange(scene.Cars().Length, 0, 7);
			Assert.All(scene.Cars(), car => Assert.True(car.transform.position.x > -22.4f));
		}
		Assert.DoesNotContain(first, scene.Cars());
		Assert.InRange(scene.Cars().Length, 5, 7);
	}
}
