/*
 * Lets the player drag an ingredient sprite and drop it into one fixed world-space rectangle, and
 * snaps it back to its resting place if released elsewhere. Each object gets its own instance, and
 * all branching is on the GameObject's name. A drop destroys the dragged object and shows or
 * animates a matching scene object. For Butter, the drop also adds DragObj and ArrowEffect to
 * Sugar. Butter awards star 1 through SecondScene.JumpStar, and a Blender drop sets
 * GameManager.b_MixedAlpha. Listeners can subscribe to the three events, which fire at the end of
 * each mouse callback.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class DragObj : MonoBehaviour {
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	/// <summary>
	/// Nothing in this class assigns screenPoint, so every ScreenToWorldPoint call here gets a z of
	/// 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Holds the gap between the object and the cursor's world point at press time, so dragging
	/// does not make the object jump to the cursor.
	/// </summary>
	private Vector3 offset;
	
	private void OnMouseDown()
	{
		// Example: an object at (1, 2, 0) pressed with the cursor mapping to (0.8, 2.1, 0) gives
		// an offset of (0.2, -0.1, 0), which is re-added on every drag frame.
		offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Raises the sprite to sorting order 21 while it is held, and OnMouseUp lowers it again.
		// Milk and Blender have no case here, so their order stays as it is while dragging.
		if(gameObject.transform.name=="Butter")
		{
			gameObject.GetComponent<Renderer>().sortingOrder=21;
		}
		if(gameObject.transform.name=="Sugar")
		{
			gameObject.GetComponent<Renderer>().sortingOrder=21;
		}
		if(gameObject.transform.name=="Flour")
		{
			gameObject.GetComponent<Renderer>().sortingOrder=21;
		}
		if(gameObject.transform.name=="Egg4")
		{
			gameObject.GetComponent<Renderer>().sortingOrder=21;
		}
		if(gameObject.transform.name=="Egg5")
		{
			gameObject.GetComponent<Renderer>().sortingOrder=21;
		}

		if (ActionDownEvent != null) 
			ActionDownEvent ();
	}

	/// <summary>
	/// Moves the object to the cursor plus offset on every drag frame, then checks the named case
	/// against the drop rectangle.
	/// </summary>
	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;

		if(gameObject.transform.name=="Butter")
		{
			// The rectangle is the same for every ingredient, and all its bounds are strict.
			// Example: a position of (-3.0, 0.3) is inside, while x = -2.267 exactly is outside.
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("SecondScene").GetComponent<SecondScene>().JumpStar(1);
				// Sugar only becomes draggable here, so the ingredients must be used in order.
				// Later links are added by SecondScene's animation-completion callbacks.
				GameObject.Find("Sugar").AddComponent<DragObj>();
				GameObject.Find("Sugar").AddComponent<ArrowEffect>();
				GameObject.Find("ButterInb").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		
				// Destroy takes effect after the current update, so the remaining name checks and
				// ActionMoveEvent in this call still run.
				Destroy(gameObject);
			}
		}
		
		if(gameObject.transform.name=="Sugar")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("SugarSound").GetComponent<AudioSource>().Play();
				GameObject.Find("SugarAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("SugarAnim").GetComponent<tk2dSpriteAnimator>().Play();
				Destroy(gameObject);
			}
		}
		if(gameObject.transform.name=="Flour")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("SugarSound").GetComponent<AudioSource>().Play();
				GameObject.Find("FlourAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("FlourAnim").GetComponent<tk2dSpriteAnimator>().Play();
				Destroy(gameObject);
			}
		}
		if(gameObject.transform.name=="Egg4")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("EggSound").GetComponent<AudioSource>().Play();
				GameObject.Find("Egg4Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Egg4Anim").GetComponent<tk2dSpriteAnimator>().Play();
				Destroy(gameObject);
			}
		}
		if(gameObject.transform.name=="Egg5")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("EggSound").GetComponent<AudioSource>().Play();
				GameObject.Find("Egg5Anim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("Egg5Anim").GetComponent<tk2dSpriteAnimator>().Play();
				Destroy(gameObject);
			}
		}
		if(gameObject.transform.name=="Milk")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
				GameObject.Find("MilkAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("MilkAnim").GetComponent<tk2dSpriteAnimator>().Play();
				Destroy(gameObject);
			}
		}
		if(gameObject.transform.name=="Blender")
		{
			if(curPosition.x > -3.807f && curPosition.y > -0.204f && curPosition.x < -2.267f && curPosition.y < 0.875f)
			{
				GameObject.Find("BlenderSound").GetComponent<AudioSource>().Play();
				GameObject.Find("BlenderAnim").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				GameObject.Find("BlenderAnim").GetComponent<tk2dSpriteAnimator>().Play();
				// SecondScene.Update reads this flag and starts fading in the mixed sprite.
				GameManager.Instance.b_MixedAlpha=true;
				// Moves BlenderAnim 0.05 units along x and back on a 0.01-second ping-pong loop,
				// which makes it shake.
				iTween.MoveTo(GameObject.Find("BlenderAnim"), iTween.Hash ("x", GameObject.Find("BlenderAnim").transform.position.x+0.05f,"easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.01f));
				Destroy(gameObject);
			}
		}
		if (ActionMoveEvent != null) 
		ActionMoveEvent ();
	}
	
	/// <summary>
	/// A release that comes before any drop returns the object to its fixed local position and
	/// resting sort order. Egg4 and Egg5 use 10 and 11 so they stay layered under each other.
	/// </summary>
	private void OnMouseUp()
	{
		Cursor.visible = true;
			
		if(gameObject.transform.name=="Butter")
		{
			gameObject.transform.localPosition=new Vector2(0.22f,-0.83f);
			gameObject.GetComponent<Renderer>().sortingOrder=15;
		}
		if(gameObject.transform.name=="Sugar")
		{
			gameObject.transform.localPosition=new Vector2(-0.2230469f,0.5620282f);
			gameObject.GetComponent<Renderer>().sortingOrder=15;
		}
		if(gameObject.transform.name=="Flour")
		{
			gameObject.transform.localPosition=new Vector2(-1.597243f,0.5182564f);
			gameObject.GetComponent<Renderer>().sortingOrder=15;
		}
		if(gameObject.transform.name=="Egg4")
		{
			gameObject.transform.localPosition=new Vector2(-0.3702967f,0.03048974f);
			gameObject.GetComponent<Renderer>().sortingOrder=10;
		}
		if(gameObject.transform.name=="Egg5")
		{
			gameObject.transform.localPosition=new Vector2(0.07231915f,0.008722067f);
			gameObject.GetComponent<Renderer>().sortingOrder=11;
		}
		if(gameObject.transform.name=="Milk")
		{
			gameObject.transform.localPosition=new Vector2(1.943431f,-0.4636012f);
			gameObject.GetComponent<Renderer>().sortingOrder=15;
		}
		if(gameObject.transform.name=="Blender")
		{
			gameObject.transform.localPosition=new Vector2(1.23959f,-0.02165779f);
			gameObject.GetComponent<Renderer>().sortingOrder=15;
		}
		if (ActionUpEvent != null) 
			ActionUpEvent ();
	}
}
