/*
 * Plays the mixing scene: the seven ingredients in their fixed order, what a locked or missed drag
 * leaves unchanged, and what Next and back write.
 */
using UnityEngine;
using Xunit;

public class MixingTests : PlayerRun
{
	/// <summary>
	/// The drop point in the bowl, appended to each drag command.
	/// </summary>
	const string Bowl = " -3 0.3";

	public MixingTests()
	{
		Run("wait 0.1");
		Lines.Clear();
		Enter(1);
	}

	[Fact]
	public void AllSevenIngredientsInOrderMakeTheBatterAndNextLoadsTheOven()
	{
		Assert.Contains("ad admob interstitial show admob-interstitial-id", Lines);
		foreach (string ingredient in new[] { "Butter", "Sugar", "Flour", "Egg4", "Egg5", "Milk", "Blender" })
		{
			Run("drag " + ingredient + Bowl, "wait 1.5");
			// Each ingredient is gone 1.5 seconds after its drop.
			Assert.Null(GameObject.Find(ingredient));
		}
		// Seven drops light six stars.
		Assert.Equal(new[] { "StarOut1", "StarOut2", "StarOut3", "StarOut4", "StarOut5", "StarOut6" },
			new[] { SpriteOf("Star1"), SpriteOf("Star2"), SpriteOf("Star3"), SpriteOf("Star4"), SpriteOf("Star5"), SpriteOf("Star6") });
		Assert.Equal(6, Count("sound StarSound"));
		Assert.Equal(1f, ColorOf("Egg2Inb").a);
		Run("wait 9");
		Assert.True(ColorOf("Mixed").a >= 1f);
		Assert.Equal(1f, At("Dialog").localScale.x);
		Lines.Clear();
		Run("click Next");
		// Leaving writes a destroy and a fresh load of the interstitial before the next scene.
		Assert.Equal(new[] { "ad admob interstitial destroy admob-interstitial-id", "ad admob interstitial load admob-interstitial-id", "level 2" }, Lines);
	}

	[Fact]
	public void LockedIngredientStaysPut()
	{
		Run("drag Sugar" + Bowl, "drag Milk" + Bowl);
		// Dragging later ingredients before the first one leaves them at their start points.
		Assert.Equal(-0.2230469f, At("Sugar").position.x);
		Assert.Equal(1.943431f, At("Milk").position.x);
		Assert.Equal(0f, ColorOf("SugarAnim").a);
		Assert.DoesNotContain("sound SugarSound", Lines);
	}

	[Fact]
	public void DropOutsideTheBowlPutsItBack()
	{
		Run("drag Butter 0 2");
		Assert.Equal(new Vector3(0.22f, -0.83f, 0f), At("Butter").position);
		Assert.Equal(15, GameObject.Find("Butter").GetComponent<Renderer>().sortingOrder);
		Assert.Equal(0f, ColorOf("ButterInb").a);
		// A missed drop must not unlock the next ingredient.
		Assert.Null(GameObject.Find("Sugar").GetComponent<DragObj>());
	}

	[Fact]
	public void BackGoesToTheMenuWithAFreshInterstitial()
	{
		Lines.Clear();
		Run("back");
		Assert.Equal(new[] { "ad admob interstitial destroy admob-interstitial-id", "ad admob interstitial load admob-interstitial-id", "level 0" }, Lines);
	}
}
