/*
 * Runs a three-stage decoration screen of six cakes, tracked through flags on the GameManager
 * singleton. Start clears all eighteen per-item flags and the three stage flags, raises six
 * particle renderers to sorting order 25, hooks each cream animator's completion to
 * CreamAnimationDone and shows a Leadbolt alert. Update polls the flags every frame. Once all six
 * items of a stage are done, it celebrates that stage a single time and brings NextBtn on screen.
 * NextBtnUp then parks NextBtn and advances Slider, ending on the closing buttons and a Chartboost
 * interstitial.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Decoration : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Cleared on entry so every stage starts unmet; otherwise earlier values on the singleton
		// could satisfy a stage check in the first frame.
		GameManager.Instance.b_Cake1Done = false;
		GameManager.Instance.b_Cake2Done = false;
		GameManager.Instance.b_Cake3Done = false;
		GameManager.Instance.b_Cake4Done = false;
		GameManager.Instance.b_Cake5Done = false;
		GameManager.Instance.b_Cake6Done = false;
		GameManager.Instance.b_AllCakeDone = false;
		
		GameManager.Instance.b_Top1Done = false;
		GameManager.Instance.b_Top2Done = false;
		GameManager.Instance.b_Top3Done = false;
		GameManager.Instance.b_Top4Done = false;
		GameManager.Instance.b_Top5Done = false;
		GameManager.Instance.b_Top6Done = false;
		GameManager.Instance.b_AllTopDone = false;
		
		GameManager.Instance.b_Cream1Done = false;
		GameManager.Instance.b_Cream2Done = false;
		GameManager.Instance.b_Cream3Done = false;
		GameManager.Instance.b_Cream4Done = false;
		GameManager.Instance.b_Cream5Done = false;
		GameManager.Instance.b_Cream6Done = false;
		GameManager.Instance.b_AllCreamDone = false;

		// Sorting order 25 draws these particles over renderers with lower orders on the same
		// layer.
		GameObject.Find("Par1").GetComponent<Renderer>().sortingOrder = 25;
		GameObject.Find("Par2").GetComponent<Renderer>().sortingOrder = 25;
		GameObject.Find("Par3").GetComponent<Renderer>().sortingOrder = 25;
		GameObject.Find("Par4").GetComponent<Renderer>().sortingOrder = 25;
		GameObject.Find("Par5").GetComponent<Renderer>().sortingOrder = 25;
		GameObject.Find("Par6").GetComponent<Renderer>().sortingOrder = 25;

		// Plain assignment replaces any handler already on the event rather than adding to it.
		GameObject.Find("CreamCake1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;
		GameObject.Find("CreamCake2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;		
		GameObject.Find("CreamCake3").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;		
		GameObject.Find("CreamCake4").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;		
		GameObject.Find("CreamCake5").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;		
		GameObject.Find("CreamCake6").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CreamAnimationDone;

		AdsHandler.Instance.ShowLeadboltAlert();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The All...Done term makes each stage fire once; without it the particles and sound would
		// restart every frame while all six flags stay set. Because this is an else-if chain, at
		// most one stage celebrates per frame, checked as cake, then cream, then top.
		if(GameManager.Instance.b_Cake1Done == true && GameManager.Instance.b_Cake2Done == true && GameManager.Instance.b_Cake3Done == true && GameManager.Instance.b_Cake4Done == true && GameManager.Instance.b_Cake5Done == true && GameManager.Instance.b_Cake6Done == true && GameManager.Instance.b_AllCakeDone == false)
		{
			GameManager.Instance.b_AllCakeDone = true;

			// Moves the button into view; NextBtnUp sends it back to x 8.
			GameObject.Find("NextBtn").transform.position = new Vector2(3.83238F,-1.193933F);

			GameObject.Find("Par1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par4").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par5").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par6").GetComponent<ParticleSystem>().Play();
	
			GameObject.Find("DecoreComp").GetComponent<AudioSource>().Play();
		}
		else if(GameManager.Instance.b_Cream1Done == true && GameManager.Instance.b_Cream2Done == true && GameManager.Instance.b_Cream3Done == true && GameManager.Instance.b_Cream4Done == true && GameManager.Instance.b_Cream5Done == true && GameManager.Instance.b_Cream6Done == true && GameManager.Instance.b_AllCreamDone == false)
		{
			GameManager.Instance.b_AllCreamDone = true;
			
			GameObject.Find("NextBtn").transform.position = new Vector2(3.83238F,-1.193933F);
			
			GameObject.Find("Par1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par4").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par5").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par6").GetComponent<ParticleSystem>().Play();

			GameObject.Find("DecoreComp").GetComponent<AudioSource>().Play();
		}
		else if(GameManager.Instance.b_Top1Done == true && GameManager.Instance.b_Top2Done == true && GameManager.Instance.b_Top3Done == true && GameManager.Instance.b_Top4Done == true && GameManager.Instance.b_Top5Done == true && GameManager.Instance.b_Top6Done == true && GameManager.Instance.b_AllTopDone == false)
		{
			GameManager.Instance.b_AllTopDone = true;

			GameObject.Find("NextBtn").transform.position = new Vector2(3.83238F,-1.193933F);
			
			GameObject.Find("Par1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par4").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par5").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Par6").GetComponent<ParticleSystem>().Play();
			
			GameObject.Find("DecoreComp").GetComponent<AudioSource>().Play();
		}

		// GetKey stays true on every frame the key is held, so the load can be requested on
		// several frames before the scene changes.
		if(Input.GetKey(KeyCode.Escape))
        {
			Application.LoadLevel(2);
		}
	}

	/// <summary>
	/// Picks the particle by the animator object's name; a name outside CreamCake1 to CreamCake6
	/// plays none, yet the sound and the Cone move still run.
	/// </summary>
	void CreamAnimationDone(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		Debug.Log(animator.name);
		if(animator.name == "CreamCake1")
		{
			GameObject.Find("Par1").GetComponent<ParticleSystem>().Play();
		}
		else if(animator.name == "CreamCake2")
		{
			GameObject.Find("Par2").GetComponent<ParticleSystem>().Play();
		}
		else if(animator.name == "CreamCake3")
		{
			GameObject.Find("Par3").GetComponent<ParticleSystem>().Play();
		}
		else if(animator.name == "CreamCake4")
		{
			GameObject.Find("Par4").GetComponent<ParticleSystem>().Play();
		}
		else if(animator.name == "CreamCake5")
		{
			GameObject.Find("Par5").GetComponent<ParticleSystem>().Play();
		}
		else if(animator.name == "CreamCake6")
		{
			GameObject.Find("Par6").GetComponent<ParticleSystem>().Play();
		}
	
		GameObject.Find("DecoreItems").GetComponent<AudioSource>().Play();

		// Cone goes to the same fixed point after every cream.
		GameObject.Find("Cone").transform.position = new Vector2(9.003182F,3.680069F);
	}

	void NextBtnUp()
	{
		GameObject.Find("NextBtn").transform.position = new Vector2(8F,-1.193933F);

		// Each press moves Slider 10 units left over half a second until it sits at exactly x -20;
		// starting from x 0, presses one and two reach -10 and -20, and press three takes the else
		// branch.
		if(GameObject.Find("Slider").transform.position.x != -20.0F)
		{
			iTween.MoveTo(GameObject.Find("Slider"), iTween.Hash("x",GameObject.Find("Slider").transform.position.x - 10.0F, "time",0.5F, "easetype", iTween.EaseType.easeOutQuad));
		}
		else
		{
			// stop animation
			iTween.MoveTo(GameObject.Find("Slider"), iTween.Hash("x",GameObject.Find("Slider").transform.position.x - 10.0F, "time",0.0F, "easetype", iTween.EaseType.easeOutQuad));

			// The zero-time tween above still shifts Slider a further 10 units at once, to -30 in
			// that example.
			iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x",2.29F, "time",0.5F, "easetype", iTween.EaseType.easeOutQuad));
			iTween.MoveTo(GameObject.Find("Dog"), iTween.Hash("x",-1.52F, "time",0.5F, "easetype", iTween.EaseType.easeOutQuad));

			// next scene show
			iTween.MoveTo(GameObject.Find("BtnHome"), iTween.Hash("x",-4.201221F, "time",0.5F, "easetype", iTween.EaseType.easeOutElastic, "delay", 0.5F));
			// With BtnHome's 0.5-second delay, these 0.7 and 0.9 delays stagger the three buttons
			// in.
			iTween.MoveTo(GameObject.Find("BtnReplay"), iTween.Hash("x",-4.201221F, "time",0.5F,"easetype",iTween.EaseType.easeOutElastic, "delay", 0.7F ));
			iTween.MoveTo(GameObject.Find("BtnRateUs"), iTween.Hash("x",4.2F, "time",0.5F, "easetype", iTween.EaseType.easeOutElastic, "delay", 0.9F));
			// The Chartboost interstitial comes only on this final press, not on the earlier
			// slider steps.
			AdsHandler.Instance.ShowChartboost();
		}

	}

	void HomeBtnUp()
	{
		// Scenes are loaded by build index: 0 here, 1 for replay and 2 from Escape in Update.
		Application.LoadLevel(0);
	}

	void ReplayBtnUp()
	{
		Application.LoadLevel(1);
	}

	void RateBtnUp()
	{
		// RateUs opens the store page only while GameManager's exit dialog flag is false.
		AdsHandler.Instance.RateUs();
	}

	void DogBtnUp()
	{
		GameObject.Find("DogSound").GetComponent<AudioSource>().Play();
	}

	void EggBtnUp()
	{
		GameObject.Find("Oops").GetComponent<AudioSource>().Play();
	}
}
