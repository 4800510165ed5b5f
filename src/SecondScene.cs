/*
 * Runs the ingredient sequence of a scene: it hides the result sprites at start and advances the
 * chain when each pour animation ends. Each AnimationCompleted callback hides its animation and
 * stops its sound if it is playing. It then shows the in-bowl sprite where there is one, awards a
 * star through JumpStar, and makes the next ingredient draggable with DragObj and ArrowEffect.
 * Once DragObj sets b_MixedAlpha, Update fades in the mixed sprite and then pops up the Dialog,
 * whose Next button loads scene index 2.
 */
using UnityEngine;

public class SecondScene : MonoBehaviour {
	/// <summary>
	/// Clears the shared flags so the fade and fill state of an earlier visit does not carry over.
	/// </summary>
	void Start () {
		GameManager.Instance.b_MixedAlpha=false;
		GameManager.Instance.b_MixedAlphaComp=false;
		GameManager.Instance.b_ChangeFillAlpha=false;
		
		GameObject.Find("ButterInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("FlourInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("SugarInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find("Egg1Inb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("Egg2Inb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find("Mixed").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find("SugarAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("FlourAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("Egg4Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("Egg5Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("MilkAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("BlenderAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		// These handlers run the chain Sugar, Flour, Egg4, Egg5, Milk, Blender. DragObj only
		// starts the animations.
		GameObject.Find("SugarAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=SugarAnimComp;
		GameObject.Find("FlourAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=FlourAnimComp;
		GameObject.Find("Egg4Anim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=Egg4AnimComp;
		GameObject.Find("Egg5Anim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=Egg5AnimComp;
		GameObject.Find("MilkAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=MilkAnimComp;
		GameObject.Find("BlenderAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=BlenderAnimComp;
		
		AdsHandler.Instance.ShowAdmobInterstitial();
	}
	
	/// <summary>
	/// The handler is reached through Find("SecondScene"), so a GameObject with that exact name
	/// must hold this component.
	/// </summary>
	void SugarAnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find("SugarAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		if(GameObject.Find("SugarSound").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("SugarSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("SugarInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		GameObject.Find("SecondScene").GetComponent<SecondScene>().JumpStar(2);
		GameObject.Find("Flour").AddComponent<DragObj>();
		GameObject.Find("Flour").AddComponent<ArrowEffect>();
	}
	
		void FlourAnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find("FlourAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		if(GameObject.Find("SugarSound").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("SugarSound").GetComponent<AudioSource>().Stop();
		}
		GameObject.Find("FlourInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		GameObject.Find("SecondScene").GetComponent<SecondScene>().JumpStar(3);
		GameObject.Find("Egg4").AddComponent<DragObj>();
		GameObject.Find("Egg4").AddComponent<ArrowEffect>();
	}
		/// <summary>
		/// Egg4 awards no star. Star numbers 1 to 6 come from Butter, Sugar, Flour, Egg5, Milk and
		/// Blender.
		/// </summary>
		void Egg4AnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find("Egg4Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find("Egg1Inb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		
		GameObject.Find("Egg5").AddComponent<DragObj>();
		GameObject.Find("Egg5").AddComponent<ArrowEffect>();
	}
		void Egg5AnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find("Egg5Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("Egg2Inb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		GameObject.Find("Milk").AddComponent<DragObj>();
		GameObject.Find("Milk").AddComponent<ArrowEffect>();
		JumpStar(4);
	}
		void MilkAnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		GameObject.Find("MilkAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		if(GameObject.Find("WaterSound").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		}
		
		GameObject.Find("Blender").AddComponent<DragObj>();
		GameObject.Find("Blender").AddComponent<ArrowEffect>();
		JumpStar(5);
	}
		void BlenderAnimComp(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		if(GameObject.Find("BlenderSound").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("BlenderSound").GetComponent<AudioSource>().Stop();
		}
		
		GameObject.Find("WellDoneSound").GetComponent<AudioSource>().Play();
		GameObject.Find("BlenderAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		JumpStar(6);
	}
	
	/// <summary>
	/// pNum picks the objects Star1 to Star6 and the sprites StarOut1 to StarOut6 by name. The
	/// star's sprite is swapped, it is moved up to y -0.92 over 0.5 seconds, and it spins about y
	/// for one second.
	/// </summary>
	public void JumpStar(int pNum)
	{
		GameObject.Find("StarSound").GetComponent<AudioSource>().Play();
		GameObject.Find("Star"+pNum).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Star"+pNum).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("StarOut"+pNum));
		// The star's name is passed as oncompleteparams, so MoveStarBack knows which star to
		// return.
		iTween.MoveTo(GameObject.Find("Star"+pNum), iTween.Hash("y", -0.92f,"time",0.5f,"easetype", iTween.EaseType.easeOutQuad,"oncomplete","MoveStarBack","oncompleteparams","Star"+pNum,"oncompletetarget",gameObject));
		iTween.RotateBy(GameObject.Find("Star"+pNum),iTween.Hash("y", -2.0f,"loopType",iTween.LoopType.none,"time",1.0f,"easeType",iTween.EaseType.linear));
	}
	
	void MoveStarBack(object pValue)
	{
		Debug.Log("Value is "+pValue);
		// Eases the star back down to y -2.42.
		iTween.MoveTo(GameObject.Find(pValue.ToString()), iTween.Hash("y", -2.42f,"time",0.5f,"easetype", iTween.EaseType.easeInQuad));
	}
	
	void Update () {
		// Alpha rises by 0.005 per frame, so a fade from 0 takes about 200 frames. Once alpha
		// reaches 1, b_MixedAlphaComp stops this branch and the Dialog scale tween starts only
		// once.
		if(GameManager.Instance.b_MixedAlpha && !GameManager.Instance.b_MixedAlphaComp)
		{
			if(GameObject.Find("Mixed").GetComponent<tk2dSprite>().color.a<1.0f)
			{
				GameObject.Find("Mixed").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,GameObject.Find("Mixed").GetComponent<tk2dSprite>().color.a+0.005f);
			}
			else
			{
				GameManager.Instance.b_MixedAlphaComp=true;
				iTween.ScaleTo(GameObject.Find("Dialog"),iTween.Hash("scale", new Vector3(1.0f,1.0f),"time",1.0f,"easetype", iTween.EaseType.easeOutElastic,"oncomplete","AddBtn","oncompletetarget",gameObject));
			}
		}

		// The Escape key returns to scene index 0 and prepares the next interstitial ad.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (0);
			AdsHandler.Instance.InitializeAdmobInterstitial();
				}
	}
	/// <summary>
	/// Runs after the Dialog scale tween, so Next only becomes a button once the dialog is fully
	/// shown. Its release calls NextBtnUp on this object.
	/// </summary>
	void AddBtn()
	{
		GameObject.Find("Next").AddComponent<tk2dButton>();
		GameObject.Find("Next").GetComponent<tk2dButton>().targetObject=this.gameObject;
		GameObject.Find("Next").GetComponent<tk2dButton> ().ActionUp = "NextBtnUp";
	}
	void NextBtnUp()
	{
		Application.LoadLevel(2);
		AdsHandler.Instance.InitializeAdmobInterstitial();
	}
}
