/*
 * Lets the player drag a decoration piece (one of 15, chosen by ItemNumber) with the mouse or
 * touch and drop it onto one of six target rectangles in world space. On press the piece is drawn
 * above the rest. On drag it follows the pointer. On release its position is tested against the
 * rectangles for its item group. A hit sets the matching GameManager flag and updates the target's
 * sprite, plus sound, particles or an animation depending on the group. The piece is then put back
 * at its home local position and sorting order. Each phase raises its own event after this
 * handling, so subscribers see the updated state.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so this
/// attribute makes sure one is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragDecore : MonoBehaviour {

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint in OnMouseDown and
	/// OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Set on press as the object's position minus the pointer's world point. It is added back on
	/// every drag frame, so the piece keeps the grab point under the pointer instead of jumping its
	/// pivot onto the pointer.
	/// </summary>
	private Vector3 offset;


	/// <summary>
	/// Each event is raised at the end of its handler, after sorting, position and GameManager
	/// changes have been applied. It may have no subscribers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	/// <summary>
	/// Selects the behaviour group: 1–5 target cakes, 6–10 target cream slots, and 11–15 target
	/// topping slots. Within a group it also picks the sprite or animation suffix. Any other value
	/// gets no highlighting, no drop test and no home reset; only the events fire.
	/// </summary>
	public int ItemNumber;

	/// <summary>
	/// Press handler: records the drag offset, lifts the piece above the scene, then raises
	/// ActionDownEvent.
	/// </summary>
	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// Raises the piece to sorting order 20 while it is held. For items 1–5, child 0 is set to
		// 19 so it stays directly beneath its parent; these items need at least one child with a
		// Renderer. OnMouseUp lowers both orders again.
		switch (ItemNumber) {
		case 1:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 19;
			break;
		case 2:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 19;
			break;
		case 3:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 19;
			break;
		case 4:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 19;
			break;
		case 5:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 19;
			break;
		// Items 6–15 have only their own renderer reordered; children are not touched.
		case 6:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 7:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 8:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 9:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 10:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 11:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 12:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 13:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 14:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;
		case 15:
			gameObject.GetComponent<Renderer>().sortingOrder = 20;
			break;

		}

		// The null check avoids a NullReferenceException when nothing has subscribed.
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}

	/// <summary>
	/// Called every frame while the button is held. It moves the piece to the pointer's world point
	/// plus the offset from the press, then raises ActionMoveEvent.
	/// </summary>
	void OnMouseDrag(){
		var curScreenPoint = new Vector3(Input.mousePosition.x ,  Input.mousePosition.y , screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;

		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Release handler: runs the drop test for the item's group, then returns the piece to its home
	/// slot whether or not it hit anything, then raises ActionUpEvent.
	/// </summary>
	private void OnMouseUp(){
		// Makes the cursor visible on every release.
		Cursor.visible = true;

		// Cake group: six rectangles in a 3×2 grid. The columns span x from -2.47 to -1.14, -0.728
		// to 0.717, and 1.12 to 2.504. The top row spans y from 0.12 to 1.26 and the bottom row
		// from -0.867 to -0.096. The rectangles do not overlap, so at most one can match. All
		// bounds are strict, so a point exactly on an edge misses. Example: released at (0, 0.5),
		// the piece falls in column 2 of the top row, which is slot 2.
		if (ItemNumber >= 1 && ItemNumber <= 5) {
			if (gameObject.transform.position.x > -2.47f) {
				if (gameObject.transform.position.y > 0.120f) {
					if (gameObject.transform.position.x < -1.14f) {
						if (gameObject.transform.position.y < 1.260f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par1").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake1Done = true;
							// The cup sprite is looked up by name, built from the item number.
							// Item 3 dropped on slot 1 shows "Cup3Front" on Cup1. Dropping again
							// on a completed slot replaces the sprite and sets the flag again.
							GameObject.Find ("Cup1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.728f) {
				if (gameObject.transform.position.y > 0.120f) {
					if (gameObject.transform.position.x < 0.717f) {
						if (gameObject.transform.position.y < 1.260f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par2").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake2Done = true;
							GameObject.Find ("Cup2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.120f) {
				if (gameObject.transform.position.y > 0.120f) {
					if (gameObject.transform.position.x < 2.504f) {
						if (gameObject.transform.position.y < 1.260f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par3").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake3Done = true;
							GameObject.Find ("Cup3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}
			// Bottom-row rectangles use the same columns as the top row, so slots 4–6 sit under
			// slots 1–3.
			if (gameObject.transform.position.x > -2.47f) {
				if (gameObject.transform.position.y > -0.867f) {
					if (gameObject.transform.position.x < -1.14f) {
						if (gameObject.transform.position.y < -0.096f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par4").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake4Done = true;
							GameObject.Find ("Cup4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup4").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.728f) {
				if (gameObject.transform.position.y > -0.867f) {
					if (gameObject.transform.position.x < 0.717f) {
						if (gameObject.transform.position.y < -0.096f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par5").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake5Done = true;
							GameObject.Find ("Cup5").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup5").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.120f) {
				if (gameObject.transform.position.y > -0.867f) {
					if (gameObject.transform.position.x < 2.504f) {
						if (gameObject.transform.position.y < -0.096f) {
							GameObject.Find ("DecoreItems").GetComponent<AudioSource>().Play();
							GameObject.Find ("Par6").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Cake6Done = true;
							GameObject.Find ("Cup6").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cup6").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cup" + ItemNumber + "Front"));
						}
					}
				}
			}

		} else if (ItemNumber >= 6 && ItemNumber <= 10) {
			// Cream group: a separate 3×2 grid, also non-overlapping with strict bounds. The
			// columns span x from -2.46 to -1.12, -0.87 to 0.57, and 1.08 to 2.45. The rows span y
			// from 0.9 to 1.96 and from -0.45 to 0.51. No sound or particles play here. Instead,
			// the shared Cone object changes flavour and travels along the slot's path.
			if (gameObject.transform.position.x > -2.46f) {
				if (gameObject.transform.position.y > 0.900f) {
					if (gameObject.transform.position.x < -1.120f) {
						if (gameObject.transform.position.y < 1.960f) {
							GameManager.Instance.b_Cream1Done = true;
							// ItemNumber - 5 maps items 6–10 to 1–5. Item 8 on slot 1 sets Cone to
							// sprite "Flv3" and plays "anim_cream_3" on CreamCake1.
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake1").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							// Slot n uses the path named "Path_n", run linearly over one second.
							// The same Cone object serves all six slots, so a new drop retargets
							// it.
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_1"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.87f) {
				if (gameObject.transform.position.y > 0.900f) {
					if (gameObject.transform.position.x < 0.570f) {
						if (gameObject.transform.position.y < 1.960f) {
							GameManager.Instance.b_Cream2Done = true;
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake2").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_2"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.08f) {
				if (gameObject.transform.position.y > 0.900f) {
					if (gameObject.transform.position.x < 2.450f) {
						if (gameObject.transform.position.y < 1.960f) {
							GameManager.Instance.b_Cream3Done = true;
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake3").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_3"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -2.46f) {
				if (gameObject.transform.position.y > -0.450f) {
					if (gameObject.transform.position.x < -1.120f) {
						if (gameObject.transform.position.y < 0.510f) {
							GameManager.Instance.b_Cream4Done = true;
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake4").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_4"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.87f) {
				if (gameObject.transform.position.y > -0.450f) {
					if (gameObject.transform.position.x < 0.570f) {
						if (gameObject.transform.position.y < 0.510f) {
							GameManager.Instance.b_Cream5Done = true;
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake5").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_5"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.08f) {
				if (gameObject.transform.position.y > -0.450f) {
					if (gameObject.transform.position.x < 2.450f) {
						if (gameObject.transform.position.y < 0.510f) {
							GameManager.Instance.b_Cream6Done = true;
							GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Flv" + (ItemNumber - 5)));
							GameObject.Find ("CreamCake6").GetComponent<tk2dSpriteAnimator> ().Play ("anim_cream_" + (ItemNumber - 5));
							iTween.MoveTo (GameObject.Find ("Cone"), iTween.Hash ("path", iTweenPath.GetPath ("Path_6"), "easetype", iTween.EaseType.linear, "time", 1f));
						}
					}
				}
			}
		}else if(ItemNumber >=11 && ItemNumber <= 15){
			Debug.Log("HELLO");
			// Topping group: a third non-overlapping grid with strict bounds. The columns span x
			// from -2.31 to -1.21, -0.58 to 0.51, and 1.28 to 2.39. The rows span y from 0.58 to
			// 1.4 and from -0.476 to 0.326. It reuses the Par1–Par6 particle objects that the cake
			// group also uses.
			if (gameObject.transform.position.x > -2.31f) {
				if (gameObject.transform.position.y > 0.58f) {
					if (gameObject.transform.position.x < -1.21f) {
						if (gameObject.transform.position.y < 1.4f) {
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("Par1").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Top1Done = true;
							// ItemNumber - 10 maps items 11–15 to 1–5. Item 13 dropped on slot 1
							// shows "SelTop3" on Topp1.
							GameObject.Find ("Topp1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.58f) {
				if (gameObject.transform.position.y > 0.58f) {
					if (gameObject.transform.position.x < 0.51f) {
						if (gameObject.transform.position.y < 1.4f) {
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("Par2").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Top2Done = true;
							GameObject.Find ("Topp2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.28f) {
				if (gameObject.transform.position.y > 0.58f) {
					if (gameObject.transform.position.x < 2.39f) {
						if (gameObject.transform.position.y < 1.4f) {
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("Par3").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Top3Done = true;
							GameObject.Find ("Topp3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -2.31f) {
				if (gameObject.transform.position.y > -0.476f) {
					if (gameObject.transform.position.x < -1.21f) {
						if (gameObject.transform.position.y < 0.326f) {
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("Par4").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Top4Done = true;
							GameObject.Find ("Topp4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp4").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
			if (gameObject.transform.position.x > -0.58f) {
				if (gameObject.transform.position.y > -0.476f) {
					if (gameObject.transform.position.x < 0.51f) {
						if (gameObject.transform.position.y < 0.326f) {
							GameObject.Find ("Par5").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameManager.Instance.b_Top5Done = true;
							GameObject.Find ("Topp5").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp5").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
			if (gameObject.transform.position.x > 1.28f) {
				if (gameObject.transform.position.y > -0.476f) {
					if (gameObject.transform.position.x < 2.39f) {
						if (gameObject.transform.position.y < 0.326f) {
							GameObject.Find ("ToppSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("Par6").GetComponent<ParticleSystem> ().Play ();
							GameManager.Instance.b_Top6Done = true;
							GameObject.Find ("Topp6").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Topp6").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("SelTop" + (ItemNumber - 10)));
						}
					}
				}
			}
		}

		// Puts the piece back at its fixed home local position and drops its sorting order from
		// the drag value of 20. Items 1–5 go to 9, with child 0 at 8. Items 6–15 go to 8. This
		// runs after the hit test because the test reads the release position, which the reset
		// overwrites.
		switch (ItemNumber) {
		case 1:
			gameObject.transform.localPosition = new Vector2 (-2.86f, -2.24184f);
			gameObject.GetComponent<Renderer>().sortingOrder = 9;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 2:
			gameObject.transform.localPosition = new Vector2 (-1.37f, -2.245f);
			gameObject.GetComponent<Renderer>().sortingOrder = 9;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 3:
			gameObject.transform.localPosition = new Vector2 (0.09f, -2.245f);
			gameObject.GetComponent<Renderer>().sortingOrder = 9;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 4:
			gameObject.transform.localPosition = new Vector2 (1.55f, -2.245f);
			gameObject.GetComponent<Renderer>().sortingOrder = 9;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 5:
			gameObject.transform.localPosition = new Vector2 (2.98f, -2.245f);
			gameObject.GetComponent<Renderer>().sortingOrder = 9;
			gameObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = 8;
			break;
		// Items 6–15 restore only their own renderer, matching what OnMouseDown changed.
		case 6:
			gameObject.transform.localPosition = new Vector2 (7.2f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 7:
			gameObject.transform.localPosition = new Vector2 (8.5f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 8:
			gameObject.transform.localPosition = new Vector2 (9.91f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 9:
			gameObject.transform.localPosition = new Vector2 (11.43f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 10:
			gameObject.transform.localPosition = new Vector2 (12.8f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 11:
			gameObject.transform.localPosition = new Vector2 (17.4f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 12:
			gameObject.transform.localPosition = new Vector2 (18.7f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 13:
			gameObject.transform.localPosition = new Vector2 (20, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 14:
			gameObject.transform.localPosition = new Vector2 (21.32f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;
		case 15:
			gameObject.transform.localPosition = new Vector2 (22.6f, -2.05f);
			gameObject.GetComponent<Renderer>().sortingOrder = 8;
			break;

		}

		// Raised last, so subscribers already see the piece at its home position and any
		// GameManager flag set by the drop.
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Only sets b_ChangeFillAlpha on the shared GameManager; nothing in this class reads it.
	/// </summary>
	void ChangeAlpha(){
		GameManager.Instance.b_ChangeFillAlpha = true;
	}
}
