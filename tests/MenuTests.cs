/*
 * Drives the menu scene: the logo intro, returning from play, the three buttons, the exit dialog,
 * and a SlideEffect added at run time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : PlayerRun
{
	[Fact]
	public void IntroPlaysLogoThenBringsInTheMenu()
	{
		Run("wait 1");
		Assert.Equal(1f, At("Kids").localScale.x);
		// At one second the logo is shown and the menu still sits 10 above the screen.
		Assert.Equal(10f, At("MainMenu").position.y);
		Run("wait 8");
		Assert.Equal(1f, At("Studio").localScale.y);
		Assert.Equal(new Vector3(0f, 0f, 0f), At("MainMenu").position);
		Assert.Equal(0.34f, At("Title").position.x);
		Assert.Equal(-2.97f, At("Character").position.x);
		Assert.Equal(-1.971809f, At("BtnPlay").position.y);
		Assert.Equal(-2.85f, At("BtnRateUs").position.y);
		Assert.Equal(1, Count("sound BgSound"));
	}

	[Fact]
	public void ReturnToMenuSkipsLogoAndKeepsOneMusic()
	{
		// level 0 is counted twice, once for the first start and once for the return.
		Run("wait 6", "click BtnPlay", "back", "wait 0.1");
		Assert.Equal(2, Count("level 0"));
		Assert.Equal(0f, At("Kids").localScale.x);
		Assert.Equal(0f, At("MainMenu").position.y);
		// One controller that is still playing, plus one BgSound line, means the return neither
		// made a second music object nor restarted the music.
		Assert.Single(Object.FindObjectsOfType<BgSoundController>());
		Assert.True(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, Count("sound BgSound"));
		Run("wait 2");
		Assert.Equal(0.34f, At("Title").position.x);
	}

	[Fact]
	public void MenuButtonsPlayRateAndMoreFun()
	{
		Run("wait 6", "click BtnRateUs", "click BtnFun", "click BtnPlay");
		Assert.Contains("url market://details?id=com.example.cupcake.bakery", Lines);
		Assert.Contains("url market://search?q=pub:Sample Publisher", Lines);
		// Last is used because level 0 was logged earlier in the run.
		Assert.Equal("level 1", Lines.Last(l => l.StartsWith("level")));
	}

	[Fact]
	public void MenuButtonsDoNothingWhileExitDialogIsShown()
	{
		Run("wait 6", "back", "click BtnRateUs", "click BtnFun", "click BtnPlay", "wait 0.5");
		Assert.DoesNotContain(Lines, l => l.StartsWith("url") || l == "level 1");
		Assert.Null(GameObject.Find("SecondScene"));
	}

	[Fact]
	public void SlideEffectAddedToAnObjectRotatesItThenLeaves()
	{
		SlideEffect slide = new GameObject("Slid").AddComponent<SlideEffect>();
		slide.angle = 90f;
		slide.time = 1f;
		slide.speed = 180f;
		slide.axis = "z";
		Run("wait 0.3");
		// The flag is static, so it is read on the class, not on the object.
		Assert.False(SlideEffect.isSlideEffectDone);
		Run("wait 1.5");
		Assert.Equal(90f, At("Slid").eulerAngles.z);
		Assert.True(SlideEffect.isSlideEffectDone);
		// Once done, the component removes itself while the object stays.
		Assert.Null(GameObject.Find("Slid").GetComponent<SlideEffect>());
	}

	[Fact]
	public void BackShowsExitDialogNoHidesItYesQuits()
	{
		Run("back", "wait 0.5");
		Assert.Equal(new Vector3(0f, 0f, 0f), At("ExitDialog").position);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Run("click BtnNo", "wait 0.5");
		Assert.Equal(10f, At("ExitDialog").position.x);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Run("back", "wait 0.5");
		Assert.DoesNotContain("quit", Lines);
		// Player.Run returns false on this click, and quit is the last line written.
		Assert.False(Player.Run("click BtnYes"));
		Assert.Equal("quit", Lines.Last());
	}
}
