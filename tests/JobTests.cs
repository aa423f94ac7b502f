/*
 * Feeds a fresh Scene scripted input lines and checks the wheel's value, the car's position and
 * heading, the camera's placement and the drawn box. Play runs each line through Frame in order
 * and returns the same scene, so a test can assert, play more lines and assert again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's statics are shared, so these run one at a time.
public class JobTests
{
	private static Scene Play(Scene s, params string[] lines)
	{
		foreach (string line in lines)
			s.Frame(line);
		return s;
	}

	private const string Grab = "touch 0 Began 132 200", TurnRight = "touch 0 Moved 224 108";

	[Fact]
	public void WheelTurnsByTheDragAndGoesBackOnceLetGo()
	{
		Scene s = Play(new Scene(), Grab, TurnRight);
		Assert.Equal(0.18f, s.wheel.EgimiAl(), 3);
		Play(s, "touch 0 Ended 224 108", "");
		Assert.Equal(0.14f, s.wheel.EgimiAl(), 3);
		Play(s, "", "", "", "");
		Assert.Equal(0, s.wheel.EgimiAl());
	}

	[Fact]
	public void WheelIgnoresATouchBegunOffItAndStopsAtItsLimit()
	{
		Scene s = Play(new Scene(), "touch 0 Began 600 300", TurnRight);
		Assert.Equal(0, s.wheel.EgimiAl());
		s.wheel.maksimumDonusAcisi = 60;
		Play(s, "touch 0 Ended 600 300", Grab, TurnRight);
		Assert.Equal(1, s.wheel.EgimiAl());
	}

	[Fact]
	public void WheelIsDrawnTurnedByItsAngle()
	{
		Scene s = Play(new Scene(), Grab);
		StringWriter screen = new StringWriter();
		Console.SetOut(screen);
		Play(s, TurnRight);
		Assert.Contains("box 24 264 216 216 turned 90 about 132 372", screen.ToString());
		Assert.Equal(0, GUI.matrix.angle);
	}

	[Fact]
	public void PedalDrivesTheCarInItsGear()
	{
		Scene s = Play(new Scene(), "down", "");
		// A driven frame moves speed 10 × deltaTime 0.1 = 1 unit along z at heading 0, so the down
		// frame and the empty frame give z 2.
		Assert.Equal(2, s.car.transform.position.z, 3);
		Play(s, "up", "");
		Assert.Equal(2, s.car.transform.position.z, 3);
		Play(s, "gear 1", "down");
		Assert.Equal(1, s.car.transform.position.z, 3);
	}

	[Fact]
	public void WheelTurnedClockwiseTurnsAMovingCarRight()
	{
		Scene s = Play(new Scene(), Grab, TurnRight);
		// A parked car keeps heading 0 because CarControl turns by steeringAngle × turnRate ×
		// distance, and the distance is 0.
		Assert.Equal(0, s.car.transform.eulerAngles.y);
		Play(s, "down");
		Assert.InRange(s.car.transform.eulerAngles.y, 1, 10);
	}

	[Fact]
	public void CameraCyclesRearCloseAndChaseViews()
	{
		Scene s = Play(new Scene(), "camera", "");
		Assert.Equal(180, s.cameraTarget.transform.eulerAngles.y);
		// At damping 5 and 0.1 s, the camera closes half the turn each frame, going 0 → 90 → 135
		// degrees, so with the target at z 0 it sits 10·cos 45° ≈ 7.1 along z.
		Assert.InRange(s.cam.transform.position.z, 5, 9.9f);
		Play(s, "", "", "", "", "", "");
		// Six more halvings bring the heading to about 179.3 degrees, so z rounds to 10.
		Assert.Equal(10, s.cam.transform.position.z, 1);
		Play(s, "camera");
		Assert.Equal(-4.32f, s.cam.transform.position.z, 2);
		Play(s, "camera");
		Assert.Equal(-1, s.cameraTarget.deger);
		Assert.Equal(0, s.cameraTarget.transform.position.z, 3);
	}
}
