/*
 * Plays the oven scene: six spoonfuls carried from bowl to tray, then the baking. It also checks
 * that an empty spoon or an early door click does nothing.
 */
using UnityEngine;
using Xunit;

public class OvenTests : PlayerRun
{
	/// <summary>
	/// Each fill is one drag to the bowl followed by one to the tray.
	/// </summary>
	const string Bowl = "drag Spoon -2.7 -0.3", Tray = "drag Spoon 0.7 -0.7";

	public OvenTests()
	{
		Run("wait 0.1");
		Lines.Clear();
		Enter(2);
	}

	[Fact]
	public void SixFillsBakeAndNextLoadsDecoration()
	{
		for (int fill = 1; fill <= 6; fill++)
		{
			Run(Bowl, Tray, "wait 1.5");
			// Alpha is compared to two decimal places.
			Assert.Equal(1, ColorOf("Fill" + fill).a, 2);
			Assert.Equal("StarOut" + fill, SpriteOf("Star" + fill));
		}
		Assert.Null(GameObject.Find("Spoon"));
		Run("click Door", "wait 1", "click Tray", "wait 9");
		// -1080 is three full turns of the needle.
		Assert.Equal(-1080f, At("Needle").eulerAngles.z);
		Assert.Equal(new Color(0.572549f, 0.4392157f, 0f, 1f), ColorOf("Fill6"));
		Assert.Equal("CakePan", SpriteOf("Tray"));
		Assert.Equal(1f, At("Dialog").localScale.x);
		// Star sounds are left out, so only the oven's own sounds remain, in order.
		Assert.Equal(new[] { "sound DoorOpen", "sound DoorClose", "sound OvenSound", "sound BellSound", "sound DoorOpen", "sound YeeSound" },
			Lines.FindAll(l => l.StartsWith("sound") && l != "sound StarSound"));
		Run("click Next");
		Assert.Equal("level 3", Lines[^1]);
	}

	[Fact]
	public void SpoonOnTheTrayWithoutFillingPoursNothing()
	{
		Run(Tray, "wait 1.5");
		Assert.Equal(0, GameManager.Instance.i_FillCount);
		Assert.Equal(0f, ColorOf("Fill1").a);
		Assert.DoesNotContain("sound StarSound", Lines);
	}

	[Fact]
	public void DoorStaysShutBeforeTheSixthFill()
	{
		for (int fill = 1; fill <= 5; fill++)
			Run(Bowl, Tray, "wait 1.5");
		Run("click Door", "wait 1");
		Assert.DoesNotContain("sound DoorOpen", Lines);
		// After five fills the tray has no button yet.
		Assert.Null(GameObject.Find("Tray").GetComponent<tk2dButton>());
	}

	[Fact]
	public void BackGoesToMixing()
	{
		Run("back");
		Assert.Equal("level 1", Lines[^1]);
	}
}
