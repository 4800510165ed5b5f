/*
 * Plays the decoration scene by dropping each stage's item on the six cakes. It checks each
 * stage's result and the end panel. It also checks what must not happen on a short, repeated or
 * missed drop, on rate while the exit dialog flag is set, and on back.
 */
using UnityEngine;
using Xunit;

public class DecorationTests : PlayerRun
{
	// Drop points on the six cakes for each stage's items.
	static readonly float[][] Cups = { new[] { -1.8f, 0.7f }, new[] { 0f, 0.7f }, new[] { 1.8f, 0.7f }, new[] { -1.8f, -0.5f }, new[] { 0f, -0.5f }, new[] { 1.8f, -0.5f } };
	/// <summary>
	/// Each table holds six x, y points: the top row of three from left to right, then the bottom
	/// row.
	/// </summary>
	static readonly float[][] Creams = { new[] { -1.8f, 1.4f }, new[] { -0.15f, 1.4f }, new[] { 1.75f, 1.4f }, new[] { -1.8f, 0f }, new[] { -0.15f, 0f }, new[] { 1.75f, 0f } };
	static readonly float[][] Toppings = { new[] { -1.76f, 1f }, new[] { 0f, 1f }, new[] { 1.8f, 1f }, new[] { -1.76f, -0.1f }, new[] { 0f, -0.1f }, new[] { 1.8f, -0.1f } };

	public DecorationTests()
	{
		// Setup output is cleared before entering, so Lines holds only what entering the scene and
		// the test itself write.
		Run("wait 0.1");
		Lines.Clear();
		Enter(3);
	}

	// Drops the given item of a stage on each cake in turn, then waits.
	void Decorate(string item, float[][] cakes, int cakeCount, string wait)
	{
		// cakeCount lets a test stop short of six or pass its own list of points.
		for (int cake = 0; cake < cakeCount; cake++)
			Run("drag " + item + " " + cakes[cake][0] + " " + cakes[cake][1], wait);
	}

	[Theory]
	[InlineData("BtnHome", "level 0")]
	[InlineData("BtnReplay", "level 1")]
	public void ThreeStagesReachTheEndPanel(string button, string level)
	{
		Assert.Contains("ad leadbolt load leadbolt-alert-id", Lines);
		Decorate("Wrapper4", Cups, 6, "wait 0.1");
		Assert.Equal("Cup4Front", SpriteOf("Cup4"));
		Assert.Equal(new Vector3(3.83238f, -1.193933f, 0f), At("NextBtn").position);
		Run("click NextBtn", "wait 1");
		// Each Next moves the slider 10 to the left, so the second stage sits at -10 and the third
		// at -20.
		Assert.Equal(-10f, At("Slider").position.x);
		Decorate("Cream3", Creams, 6, "wait 1.6");
		Assert.Equal("Flv3", SpriteOf("Cone"));
		Assert.Equal(new Vector3(9.003182f, 3.680069f, 0f), At("Cone").position);
		// The particle line for the sixth cake must come right after that cake's cream line.
		Assert.Equal("particles Par6", Lines[Lines.IndexOf("CreamCake6") + 1]);
		Run("click NextBtn", "wait 1");
		Assert.Equal(-20f, At("Slider").position.x);
		Decorate("Topping2", Toppings, 6, "wait 0.1");
		Assert.Equal("SelTop2", SpriteOf("Topp6"));
		// There is one completion sound per stage, three in all.
		Assert.Equal(3, Count("sound DecoreComp"));
		Run("click NextBtn", "wait 2");
		Assert.Contains("ad chartboost show Default", Lines);
		Assert.Equal(-4.201221f, At("BtnHome").position.x);
		Assert.Equal(4.2f, At("BtnRateUs").position.x);
		Run("click Dog", "click Egg", "click BtnRateUs", "click " + button);
		// The last four lines fix the end panel's order: the dog's sound, the egg's sound, the
		// rate link, then the chosen button's scene.
		Assert.Equal(new[] { "sound DogSound", "sound Oops", "url market://details?id=com.example.cupcake.bakery", level }, Lines.GetRange(Lines.Count - 4, 4));
	}

	[Fact]
	public void StageIsCelebratedOnlyWhenAllSixAreDoneAndOnlyOnce()
	{
		Decorate("Wrapper1", Cups, 5, "wait 0.1");
		Assert.DoesNotContain("sound DecoreComp", Lines);
		Assert.Equal(8f, At("NextBtn").position.x);
		Decorate("Wrapper1", new[] { Cups[5], Cups[0] }, 2, "wait 0.1");
		Assert.Equal(1, Count("sound DecoreComp"));
		Assert.Equal(2, Count("particles Par6"));
	}

	[Fact]
	public void ItemDroppedAwayFromTheCakesGoesBackAndMarksNothing()
	{
		Run("drag Wrapper2 0 2.8", "wait 0.1");
		Assert.Equal(new Vector3(-1.37f, -2.245f, 0f), At("Wrapper2").position);
		Assert.Equal(9, GameObject.Find("Wrapper2").GetComponent<Renderer>().sortingOrder);
		Assert.DoesNotContain(Lines, l => l.StartsWith("particles") || l.StartsWith("sound"));
		Assert.Equal("Cup1", SpriteOf("Cup1"));
	}

	[Fact]
	public void RateIsRefusedWhileTheExitDialogIsMarkedShown()
	{
		GameManager.Instance.b_ExitDialogEnable = true;
		Run("click BtnRateUs");
		Assert.DoesNotContain(Lines, l => l.StartsWith("url"));
		GameManager.Instance.b_ExitDialogEnable = false;
		Run("click BtnRateUs");
		Assert.Contains("url market://details?id=com.example.cupcake.bakery", Lines);
	}

	[Fact]
	public void BackGoesToTheOven()
	{
		Run("back");
		Assert.Equal("level 2", Lines[^1]);
	}
}
