/*
 * Drives the spoon step, in which the player fills the spoon in one rectangle and empties it in
 * another. The rounds are counted in GameManager. State is shared through GameManager:
 * b_IsSpoonFilled records a filled spoon, b_StopSpoon freezes the spoon while a delivery tween
 * runs, and i_FillCount counts deliveries. The Hand sprite acts as a hint and is shown, hidden or
 * moved with each step. After each delivery, an iTween callback runs ChangeAlpha. On the sixth
 * delivery, ChangeAlpha removes the spoon and makes the Door a button that targets ThirdScene.
 */
using UnityEngine;
[RequireComponent (typeof (BoxCollider))]
public class DragThird : MonoBehaviour {

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	private void OnMouseDown()
	{
		// The offset works as in a plain drag. screenPoint is not assigned here, so z is 0.
		offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(gameObject.transform.name=="Spoon")
		{
			// The hint is reset only if Hand has no DownArrowEffect yet. Any running iTween on
			// Hand is removed first, so it cannot move Hand away from the position set below.
			if(GameObject.Find("Hand").GetComponent<DownArrowEffect>()==null)
			{
				if(GameObject.Find("Hand").GetComponent<iTween>()!=null)
				{
					Destroy(GameObject.Find("Hand").GetComponent<iTween>());
				}
				GameObject.Find("Hand").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				GameObject.Find("Hand").transform.localPosition=new Vector2(0.5854795f,-0.6321047f);
			}
		}
		if (ActionDownEvent != null) 
			ActionDownEvent ();
	}
	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		if(gameObject.transform.name=="Spoon")
		{
			// While b_StopSpoon is set, the spoon ignores the cursor and neither rectangle reacts.
			if(!GameManager.Instance.b_StopSpoon)
			{
				gameObject.transform.position = curPosition;
			}
			// This is the fill rectangle, with strict bounds. Entering it marks the spoon filled,
			// swaps it to the full sprite and shows Hand with a DownArrowEffect. The null check
			// stops a second effect from being added on later frames.
			if(!GameManager.Instance.b_StopSpoon && curPosition.x>-3.13f && curPosition.x<-2.28f && curPosition.y>-0.58f && curPosition.y<-0.09f)
			{
				GameManager.Instance.b_IsSpoonFilled=true;

				GameObject.Find("Spoon").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Spoon").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("PuoringSpoan2"));
				GameObject.Find("Hand").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
				if(GameObject.Find("Hand").GetComponent<DownArrowEffect>()==null)
				{
					GameObject.Find("Hand").AddComponent<DownArrowEffect>();
				}
			}
			else if(!GameManager.Instance.b_StopSpoon && curPosition.x>0.32f && curPosition.x<1.17f && curPosition.y>-1.05f && curPosition.y<-0.33f && GameManager.Instance.b_IsSpoonFilled)
			{
				// This is the empty rectangle, and it counts only when the spoon is already
				// filled. Clearing the flag and freezing the spoon mean one pass adds exactly one
				// to i_FillCount.
				GameManager.Instance.b_IsSpoonFilled=false;
				GameManager.Instance.b_StopSpoon=true;
				GameObject.Find("Hand").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				GameManager.Instance.i_FillCount++;
				// The count chooses where the spoon is tweened. Example: the third delivery makes
				// i_FillCount 3 and sends the spoon to (0.7385, -0.4502) over 0.5 seconds, then
				// calls ChangeAlpha. A count above 6 starts no tween, so ChangeAlpha is not
				// called.
				if(GameManager.Instance.i_FillCount==1)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(0.5674682f,-0.1594062f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
				else if(GameManager.Instance.i_FillCount==2)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(1.063565f,-0.02255213f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
				else if(GameManager.Instance.i_FillCount==3)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(0.7385371f,-0.4502213f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
				else if(GameManager.Instance.i_FillCount==4)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(1.320167f,-0.398901f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
				else if(GameManager.Instance.i_FillCount==5)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(0.9609251f,-0.7923567f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
				else if(GameManager.Instance.i_FillCount==6)
				{
					iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(1.593876f,-0.6897162f),"time",0.5f,"oncomplete","ChangeAlpha","oncompletetarget",gameObject));
				}
			}
		}
		if (ActionMoveEvent != null) 
			ActionMoveEvent ();
	}
	
	private void OnMouseUp()
	{
		Cursor.visible = true;
		
		
		if (ActionUpEvent != null) 
			ActionUpEvent ();
	}
	
	/// <summary>
	/// Runs as the iTween oncomplete of each delivery tween and sets b_ChangeFillAlpha for other
	/// code to read.
	/// </summary>
	void ChangeAlpha()
	{
		GameManager.Instance.b_ChangeFillAlpha=true;
		// The sixth delivery ends the step. The spoon is destroyed, and Hand is shown again,
		// stopped and moved over the door with a fresh DownArrowEffect.
		if(GameManager.Instance.i_FillCount==6)
		{
			Destroy(GameObject.Find("Spoon"));
			GameObject.Find("Hand").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
			iTween.Stop(GameObject.Find("Hand"));
			GameObject.Find("Hand").transform.localPosition=new Vector2(-2.384186e-07f,0.7381676f);
			GameObject.Find("Hand").AddComponent<DownArrowEffect>();
			// The Door gets a tk2dButton whose release calls DoorBtnUp on ThirdScene, using a
			// target scale of 1 so it does not resize on press.
			GameObject.Find("Door").AddComponent<tk2dButton>();
			GameObject.Find("Door").GetComponent<tk2dButton>().targetObject=GameObject.Find("ThirdScene");
			GameObject.Find("Door").GetComponent<tk2dButton>().ActionUp="DoorBtnUp";
			GameObject.Find("Door").GetComponent<tk2dButton>().targetScale=1.0f;
		}
	}
}
