/*
 * Drives Build's scene through Scene.Step with set inputs. Build makes nine objects, so expected
 * counts of 8 and 7 mean one, then two, were removed; 600 frames at 0.02 s are twelve seconds.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void HolderGivesColourAndEnemyOfThatColourFalls()
	{
		Shooting player = Program.Build();
		Input.held = null;
		Scene.Step();
		Input.held = "mouse 0";
		Scene.Step();
		Assert.Equal(1, player.curColor);
		player.curColor = 0;
		Scene.Step();
		Assert.Equal(8, Scene.objects.Count);
		player.curColor = 1;
		Scene.Step();
		Assert.Equal(7, Scene.objects.Count);
	}

	[Fact]
	public void ShotWallBreaksAndUnsupportedPiecesVanish()
	{
		Shooting player = Program.Build();
		Input.held = "RightTrigger";
		Scene.Step(3);
		Assert.Equal(2, player.curColor);
		Scene.Step(600);
		Assert.Equal(2, Scene.objects.Count);
	}
}
