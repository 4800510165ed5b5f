// The host's part of each scene: builds, for a build index, the objects that the scripts look up by
// name with the components they use, and the buttons that route taps to their handlers. No art:
// an object is a name, a transform and its components.
using UnityEngine;

public static class Scenes
{
	public static void Build(int index)
	{
		// Each scene has one AdsController, built first.
		AdsController ads = Make("AdsController", 0f, 0f).AddComponent<AdsController>();
		ads.AdmobBanner = "admob-banner-id";
		ads.AdmobIntstl = "admob-interstitial-id";
		ads.LbAlert = "leadbolt-alert-id";
		ads.LbIntstl = "leadbolt-interstitial-id";
		switch (index)
		{
			case 0: Menu(); break;
			case 1: Mixing(); break;
			case 2: Oven(); break;
			case 3: Decorating(); break;
		}
	}

	static void Menu()
	{
		GameObject music = Make("BgSound", 0f, 0f);
		music.AddComponent<AudioSource>();
		music.AddComponent<BgSoundController>();
		Make("LogoObject", 0f, 0f).AddComponent<Logo>();
		foreach (string name in new[] { "Kids", "Fun", "Studio" })
			Sprite(name, 0f, 0f).transform.localScale = new Vector3(0f, 0f, 1f);
		Animator(Sprite("HatAnim", 0f, 1f), Clip("anim_hat", 1f));

		// Above the screen until the logo has played.
		GameObject menu = Make("MainMenu", 0f, 10f);
		menu.AddComponent<MainMenu>();
		Under(menu, Sprite("Title", 8f, 1.8f));
		Animator(Under(menu, Sprite("Character", -8f, -0.5f)), Clip("anim_character", 1f));
		Under(menu, Button(Sprite("BtnPlay", 0.5f, -5f), menu, "BtnPlayUp")).AddComponent<ScaleBtnEffect>();
		Under(menu, Button(Sprite("BtnFun", -2f, -5f), menu, "BtnFunUp")).AddComponent<ButtonEffect>();
		Under(menu, Button(Sprite("BtnRateUs", 3f, -5f), menu, "BtnRateUp")).AddComponent<ButtonEffect>();

		GameObject dialog = Make("ExitDialog", 10f, 0f);
		dialog.AddComponent<ExitDialog>();
		Under(dialog, Button(Sprite("BtnYes", -1f, -1f), dialog, "BtnYes"));
		Under(dialog, Button(Sprite("BtnNo", 1f, -1f), dialog, "BtnNo"));
	}

	static void Mixing()
	{
		Make("SecondScene", 0f, 0f).AddComponent<SecondScene>();
		foreach (string name in new[] { "ButterInb", "FlourInb", "SugarInb", "Egg1Inb", "Egg2Inb", "Mixed" })
			Sprite(name, -3f, 0.3f);
		foreach (string name in new[] { "SugarAnim", "FlourAnim", "Egg4Anim", "Egg5Anim", "MilkAnim", "BlenderAnim" })
			Animator(Sprite(name, -3f, 0.8f), Clip("anim_" + name, 1f));
		Stars();
		Dialog();

		// Where DragObj's OnMouseUp puts each one back; only Butter can be dragged at first.
		Ingredient("Butter", 0.22f, -0.83f).AddComponent<DragObj>();
		GameObject.Find("Butter").AddComponent<ArrowEffect>();
		Ingredient("Sugar", -0.2230469f, 0.5620282f);
		Ingredient("Flour", -1.597243f, 0.5182564f);
		Ingredient("Egg4", -0.3702967f, 0.03048974f);
		Ingredient("Egg5", 0.07231915f, 0.008722067f);
		Ingredient("Milk", 1.943431f, -0.4636012f);
		Ingredient("Blender", 1.23959f, -0.02165779f);
		Sounds("SugarSound", "EggSound", "WaterSound", "BlenderSound", "WellDoneSound", "StarSound");
	}

	static void Oven()
	{
		Make("ThirdScene", 0f, 0f).AddComponent<ThirdScene>();
		GameObject tray = Sprite("Tray", 0.79f, -1.41f, "cake pan1", "cake pan2", "CakePan");
		tray.AddComponent<Renderer>();
		for (int i = 1; i <= 6; i++)
			Under(tray, Sprite("Fill" + i, -0.5f + (i - 1) % 3 * 0.5f, i <= 3 ? 0.2f : -0.2f));
		Sprite("Hand", -2.9f, -1.2f);
		Sprite("Spoon", -1.211635f, -1.339773f, "PuoringSpoan1", "PuoringSpoan2").AddComponent<DragThird>();
		Animator(Sprite("Door", 0.14f, 0.5f), Clip("anim_door", 0.5f), Clip("anim_door_close", 0.5f));
		Sprite("Needle", 2.5f, 1.5f);
		Stars();
		Dialog();
		Sounds("DoorOpen", "DoorClose", "OvenSound", "BellSound", "YeeSound", "StarSound");
	}

	static void Decorating()
	{
		GameObject decoration = Make("Decoration", 0f, 0f);
		decoration.AddComponent<Decoration>();
		Vector3 home = new Vector3(9.003182f, 3.680069f);
		Sprite("Cone", home.x, home.y, "Flv1", "Flv2", "Flv3", "Flv4", "Flv5");
		for (int i = 1; i <= 6; i++)
		{
			// Cakes in two rows of three, where DragDecore's drop areas lie.
			float x = (i - 1) % 3 * 1.8f - 1.8f, y = i <= 3 ? 0.7f : -0.5f;
			GameObject particles = Make("Par" + i, x, y);
			particles.AddComponent<Renderer>();
			particles.AddComponent<ParticleSystem>();
			Animator(Sprite("CreamCake" + i, x, y), Clip("anim_cream_1", 1.5f), Clip("anim_cream_2", 1.5f),
				Clip("anim_cream_3", 1.5f), Clip("anim_cream_4", 1.5f), Clip("anim_cream_5", 1.5f));
			Sprite("Cup" + i, x, y, "Cup1Front", "Cup2Front", "Cup3Front", "Cup4Front", "Cup5Front");
			Sprite("Topp" + i, x, y, "SelTop1", "SelTop2", "SelTop3", "SelTop4", "SelTop5");
			iTweenPath path = Make("Path_" + i, 0f, 0f).AddComponent<iTweenPath>();
			path.pathName = "Path_" + i;
			path.nodes.Add(home);
			path.nodes.Add(new Vector3(x - 0.15f, y + 0.8f));
		}

		// Where DragDecore's OnMouseUp puts each item back; the Slider shows one stage at a time.
		GameObject slider = Make("Slider", 0f, 0f);
		string[] kinds = { "Wrapper", "Cream", "Topping" };
		float[] places = { -2.86f, -1.37f, 0.09f, 1.55f, 2.98f, 7.2f, 8.5f, 9.91f, 11.43f, 12.8f, 17.4f, 18.7f, 20f, 21.32f, 22.6f };
		for (int item = 1; item <= 15; item++)
		{
			GameObject go = Under(slider, Make(kinds[(item - 1) / 5] + ((item - 1) % 5 + 1), places[item - 1], item <= 5 ? -2.245f : -2.05f));
			go.AddComponent<Renderer>();
			go.AddComponent<DragDecore>().ItemNumber = item;
			if (item <= 5)
				Under(go, Make(go.name + "Back", 0f, 0f)).AddComponent<Renderer>();
		}

		Button(Make("NextBtn", 8f, -1.193933f), decoration, "NextBtnUp");
		Button(Make("BtnHome", -10f, 1f), decoration, "HomeBtnUp");
		Button(Make("BtnReplay", -10f, -0.3f), decoration, "ReplayBtnUp");
		Button(Make("BtnRateUs", 10f, 1f), decoration, "RateBtnUp");
		Button(Make("Dog", -10f, -1.5f), decoration, "DogBtnUp");
		Button(Make("Egg", 10f, -1.5f), decoration, "EggBtnUp");
		Sounds("DecoreComp", "DecoreItems", "ToppSound", "DogSound", "Oops");
	}

	static GameObject Make(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.localPosition = new Vector3(x, y);
		return go;
	}

	// Makes the child's place local to the parent.
	static GameObject Under(GameObject parent, GameObject child)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	// A sprite whose collection holds its own name first, then the sprites the scripts switch to.
	static GameObject Sprite(string name, float x, float y, params string[] others)
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData([name, .. others]);
		return go;
	}

	static tk2dSpriteAnimationClip Clip(string name, float seconds)
	{
		// A clip here is only a frame count at 30 a second, where a 2D Toolkit clip holds a list
		// of sprite frames; 0.5 seconds gives 15 frames, so the stub animator finishes it after
		// about half a second of game time.
		return new tk2dSpriteAnimationClip(name, (int)(seconds * 30), 30f);
	}

	static void Animator(GameObject go, params tk2dSpriteAnimationClip[] clips)
	{
		go.AddComponent<tk2dSpriteAnimator>().clips.AddRange(clips);
	}

	static GameObject Button(GameObject go, GameObject target, string actionUp)
	{
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.ActionUp = actionUp;
		return go;
	}

	static GameObject Ingredient(string name, float x, float y)
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<Renderer>();
		return go;
	}

	static void Stars()
	{
		for (int i = 1; i <= 6; i++)
			Sprite("Star" + i, 0.5f * i, -2.42f, "StarOut1", "StarOut2", "StarOut3", "StarOut4", "StarOut5", "StarOut6");
	}

	// The well-done dialog, scaled to nothing until the scene is finished.
	static void Dialog()
	{
		GameObject dialog = Sprite("Dialog", 0f, 0f);
		dialog.transform.localScale = new Vector3(0f, 0f, 1f);
		Under(dialog, Sprite("Next", 0f, -1f));
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			Make(name, 0f, 0f).AddComponent<AudioSource>();
	}
}
