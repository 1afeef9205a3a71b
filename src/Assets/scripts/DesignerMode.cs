/*
 * Implements a touch-driven level editor on top of PlayScene: the user arms an object type with
 * HandleGUIButton, then presses or drags inside the area below the exit line to place items,
 * targets, walls or coloured lines. Each placement is recorded as a DrawItem in the static
 * myLevel.DrawItemsList, with positions stored as fractions of the screen size; DrawSaveItems
 * rebuilds the scene from that list when Run is called. Placed objects carry an EditorExtras
 * component that points back to their DrawItem, so selecting, dragging or deleting an object
 * updates the same list entry. ToggleMode switches to play mode, where SceneHandler runs the base
 * game loop and new strokes become unrecorded floating lines, and back again by clearing the
 * scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Threading;
using syraniaLib;

public class DesignerMode: PlayScene {
	/// <summary>
	/// Tag put on every object a tap may select; the release handler in InputHandler selects only
	/// objects carrying it, and the selection copy of a target is retagged so it is not picked
	/// itself.
	/// </summary>
	private const string SelectableTag = "Selectable";

	/// <summary>
	/// Set from outside this class; while true, a press cannot start a drag, a move does not drag,
	/// and the next release only clears the flag instead of selecting or drawing.
	/// </summary>
	public bool ActionHandledByUI = false;
	/// <summary>
	/// Static, and the constructor creates it only when null, so the level being edited is kept
	/// when a new DesignerMode is constructed and is what Run redraws.
	/// </summary>
	public static Level myLevel=null;
	/// <summary>
	/// When false, InputHandler ignores all touch phases, including the release of a touch already
	/// in progress.
	/// </summary>
	public bool InputEnable;

	public DesignerMode( Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange ) : base( p_Mat,p_physMat,p_SceneChange ) {
		// Every editing state field is reset here; nothing is armed, nothing is selected, and no
		// ball or target counts as placed until DrawObject or DrawSaveItems sets the flags.
		ObjectToDraw = DrawObjects.None;
		GreenLimit=0;
		isEditMode = true;
		ballDrawn = false;
		targetDrawn = false;
		SelectedObject = null;
		SelectedBox = null;
		SelectedBox2 = null;
		Dragging = false;
		ActionHandledByUI = false;
		lineDragMode = LineDragMode.None;
		GTarget = null;
		InputEnable = true;

		//draw the exit line
		DrawLineBase exitLine = du.drawlineDirect( 0, 0.9f, 1, 0.9f,Mat,physMat,false,4 );
		lines.Add( exitLine );

		if( myLevel == null ) {
			myLevel = new Level();
		}
	}

	/// <summary>
	/// Check if pressed the play area and set Objecttodraw.none if so
	/// </summary>
	/// <returns><c>true</c>, if play buttons was handled, <c>false</c> otherwise.</returns>
	/// <param name="sp">Sp.</param>
	private bool HandlePlayButtons(Vector3 sp) {
		// Returns true only when an item type (not one of the five line types) is armed, the press
		// is inside the play area, the single-instance limits allow it and nothing is selected; in
		// that case DrawObject places the item at sp before returning.
		bool ret = false;
		if( ObjectToDraw != DrawObjects.None && du.IsPointInRect( sp,0,0,1,0.9f ) && ObjectToDraw != DrawObjects.WhiteLine &&
			ObjectToDraw != DrawObjects.GreenLine && ObjectToDraw != DrawObjects.YellowLine && ObjectToDraw != DrawObjects.OrangeLine && ObjectToDraw != DrawObjects.RedLine ) {
			// Ball, Target and SmallTarget may each be placed once; Target and SmallTarget share
			// targetDrawn, so placing either blocks the other.
			if( ObjectToDraw != DrawObjects.Ball || ballDrawn == false ) {
				if( ObjectToDraw != DrawObjects.Target || targetDrawn == false ) {
					if( ObjectToDraw != DrawObjects.SmallTarget || targetDrawn == false ) {
						//don't put item on a selection
						if( SelectedObject == null ) {
							ret = true;
							DrawObject( sp );
						}
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// handle touch input
	/// </summary>
	public override void InputHandler() {

		// Runs for exactly one touch, or while a touch that began earlier is still marked down, so
		// a release is still handled after the touch count changes.
		if( DKInput.GetTMCount() == 1 || IsTouchDown == true ) {
			if( InputEnable == true ) {

				Vector3 sp = DKInput.GetTMPosition();
				Vector3 p = Camera.main.ScreenToWorldPoint( sp );
				Vector2 p2 = new Vector2( p.x,p.y );
				// The collider under the touch point decides selection at release and whether a
				// press starts a drag.
				Collider2D targetObject = Physics2D.OverlapPoint( p2 );
				// Press: the start point is kept with z cleared so it can be compared with the
				// release point to tell a tap from a stroke.
				if( GetCurrentTouchState() == TouchState.Start ) {
					IsTouchDown = true;
					point1 = p;
					point1.z = 0;
					//handle new line
					//handle new item
					if( du.IsPointInRect( sp,0,0,1,0.9f ) && targetObject != null && !ActionHandledByUI && isEditMode ) {
						//handle line drag drop
						if( targetObject.gameObject == SelectedBox || targetObject.gameObject == SelectedBox2 || ( targetObject.gameObject == SelectedObject && SelectedObject.name != "lineDir" ) )
							Dragging = true;
					}
				} else if( GetCurrentTouchState() == TouchState.Move && IsTouchDown == true ) {
					// Move: only acts after a press on a handle or the selection has set Dragging;
					// UI-consumed touches never drag.
					if( Dragging == true && !ActionHandledByUI && SelectedObject != null ) {
						//handle grouped target
						if( SelectedObject.name == "GTarget" ) {
							//recreate the target at the new location
							DrawDescr drawDescr = SelectedObject.GetComponent<EditorExtras>().DI.dd;
							drawDescr.centx = sp.x / UnityEngine.Screen.width;
							drawDescr.centy = sp.y / UnityEngine.Screen.height;
							List<DrawLineBase> targetLines = DrawTarget( drawDescr );
							DrawLines( targetLines );
							// The old DrawItem is read before the object is destroyed and
							// reattached to the rebuilt target, so the list entry stays the one
							// the selection refers to and DeleteSelectedObject can still find it
							// by IndexOf.
							DrawItem oldItem = SelectedObject.GetComponent<EditorExtras>().DI;
							UnityEngine.Object.Destroy( SelectedObject );
							GTarget = BuildGroupedTarget( targetLines,drawDescr );
							SelectedObject = GTarget;
							SelectedObject.AddComponent<EditorExtras>();
							SelectedObject.GetComponent<EditorExtras>().DI = oldItem;
							DrawSelectedBox();
						} else if( SelectedObject.name == "lineDir" ) { //handle line dragging
							// The first move of a line drag picks the endpoint nearer the touch,
							// e.g. distances 2.0 and 3.5 pick Point1, and ties also pick Point1;
							// the choice then stays latched until release resets it.
							if( lineDragMode == LineDragMode.None ) {
								float dist1 = Vector3.Distance( p,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1() );
								float dist2 = Vector3.Distance( p,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2() );
								if( dist1 <= dist2 ) {
									lineDragMode = LineDragMode.Point1;
									SelectedObject.GetComponent<EditorExtras>().DLD.SetPoint1( new Vector3( p.x,p.y,0 ) );
									SelectedObject.GetComponent<LineRenderer>().SetPosition( 0,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1() );
								} else {
									lineDragMode = LineDragMode.Point2;
									SelectedObject.GetComponent<EditorExtras>().DLD.SetPoint2( new Vector3( p.x,p.y,0 ) );
									SelectedObject.GetComponent<LineRenderer>().SetPosition( 1,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2() );
								}
							} else if( lineDragMode == LineDragMode.Point1 ) {
								SelectedObject.GetComponent<EditorExtras>().DLD.SetPoint1( new Vector3( p.x,p.y,0 ) );
								SelectedObject.GetComponent<LineRenderer>().SetPosition( 0,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1() );
							} else if( lineDragMode == LineDragMode.Point2 ) {
								SelectedObject.GetComponent<EditorExtras>().DLD.SetPoint2( new Vector3( p.x,p.y,0 ) );
								SelectedObject.GetComponent<LineRenderer>().SetPosition( 1,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2() );
							}
							//fix colliders
							SelectedObject.GetComponent<EditorExtras>().DLD.ResetCollider();
							SelectedObject.GetComponent<EditorExtras>().SetLineSelectCollider();
							//get relative screen points
							Vector3 pos0 = Camera.main.WorldToScreenPoint( SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1() );
							Vector3 pos1 = Camera.main.WorldToScreenPoint( SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2() );
							//set drawitem
							SelectedObject.GetComponent<EditorExtras>().DI.startX = pos0.x / UnityEngine.Screen.width;
							SelectedObject.GetComponent<EditorExtras>().DI.endX = pos1.x / UnityEngine.Screen.width;
							SelectedObject.GetComponent<EditorExtras>().DI.startY = pos0.y / UnityEngine.Screen.height;
							SelectedObject.GetComponent<EditorExtras>().DI.endY = pos1.y / UnityEngine.Screen.height;
							//move selected box
							DrawSelectedBox();
						} else {
							//handle rest
							SelectedObject.transform.position = new Vector3( p.x,p.y,0 );
							SelectedObject.GetComponent<EditorExtras>().DI.dd.centx = sp.x / UnityEngine.Screen.width;
							SelectedObject.GetComponent<EditorExtras>().DI.dd.centy = sp.y / UnityEngine.Screen.height;
							//move selected box
							DrawSelectedBox();
						}
					}
				} else if( GetCurrentTouchState() == TouchState.End && IsTouchDown == true ) {
					// Release: the end point completes the stroke begun at the press.
					IsTouchDown = false;
					point2 = p;
					point2.z = 0;
					//handle clicking on object if not in action
					if( !ActionHandledByUI ) {
						if( targetObject != null && isEditMode ) { //handle touch on object
							if( targetObject.gameObject.tag == SelectableTag ) {
								if( targetObject.gameObject != SelectedObject ) {
									SelectedObject = targetObject.gameObject;
									// A newly selected object disarms the current placement type
									// so this same release cannot also place an item.
									SceneChange( -20 );
									ObjectToDraw = DrawObjects.None;
								}
								//draw selection box
								DrawSelectedBox();
							} else if( targetObject.gameObject == SelectedBox ) {
								//si, tocando SelectedBox
								DrawSelectedBox();
							} else if( du.IsPointInRect( sp,0,0,1,0.9f ) ) { //touching play area, and found nothing to select
								SelectedObject = null;
								UnityEngine.Object.Destroy( SelectedBox );
								UnityEngine.Object.Destroy( SelectedBox2 );
							}
						} else if( du.IsPointInRect( sp,0,0,1,0.9f ) ) {//deselect if touched the play area and didn't hit any game objects
							SelectedObject = null;
							UnityEngine.Object.Destroy( SelectedBox );
							UnityEngine.Object.Destroy( SelectedBox2 );
						}
						//handle line or item
						//if not touching buttons
						if( HandlePlayButtons( sp ) == false ) {
							//continue from here on line or item, test line first to be sure item wasn't previously put
							if( point1.x != point2.x || point1.y != point2.y ) {
								//don't draw if there something selected
								if( SelectedObject == null && Dragging == false ) {
									DrawLineDir drawLine;
									//handle line drawing
									DrawItem di = new DrawItem();
									bool drawLineFlag = false;
									if( isEditMode ) {
										// In edit mode each line colour builds a selectable
										// DrawLineDir linked both ways through EditorExtras; white
										// lines are not breakable, the coloured ones are and take
										// their health from DrawLineStatus.
										switch( ObjectToDraw ) {
											case DrawObjects.WhiteLine:
												drawLine = new DrawLineDir( point1,point2,Mat,physMat,false,4 );
												drawLine.GetGameObject().tag = SelectableTag;
												drawLine.GetGameObject().AddComponent<EditorExtras>();
												drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
												drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
												drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
												drawLine.DrawL();
												lines.Add( drawLine );
												di.IsBreakable = false;
												drawLineFlag = true;
												break;
											case DrawObjects.GreenLine:
												drawLine = new DrawLineDir( point1,point2,Mat,physMat,true,(int)DrawLineStatus.Green );
												drawLine.GetGameObject().tag = SelectableTag;
												drawLine.GetGameObject().AddComponent<EditorExtras>();
												drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
												drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
												drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
												drawLine.DrawL();
												lines.Add( drawLine );
												di.IsBreakable = true;
												di.Health = (int)DrawLineStatus.Green;
												drawLineFlag = true;
												break;
											case DrawObjects.YellowLine:
												drawLine = new DrawLineDir( point1,point2,Mat,physMat,true,(int)DrawLineStatus.Yellow );
												drawLine.GetGameObject().tag = SelectableTag;
												drawLine.GetGameObject().AddComponent<EditorExtras>();
												drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
												drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
												drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
												drawLine.DrawL();
												lines.Add( drawLine );
												di.IsBreakable = true;
												di.Health = (int)DrawLineStatus.Yellow;
												drawLineFlag = true;
												break;
											case DrawObjects.OrangeLine:
												drawLine = new DrawLineDir( point1,point2,Mat,physMat,true,(int)DrawLineStatus.Orange );
												drawLine.GetGameObject().tag = SelectableTag;
												drawLine.GetGameObject().AddComponent<EditorExtras>();
												drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
												drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
												drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
												drawLine.DrawL();
												lines.Add( drawLine );
												di.IsBreakable = true;
												di.Health = (int)DrawLineStatus.Orange;
												drawLineFlag = true;
												break;
											case DrawObjects.RedLine:
												drawLine = new DrawLineDir( point1,point2,Mat,physMat,true,(int)DrawLineStatus.Red );
												drawLine.GetGameObject().tag = SelectableTag;
												drawLine.GetGameObject().AddComponent<EditorExtras>();
												drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
												drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
												drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
												drawLine.DrawL();
												lines.Add( drawLine );
												di.IsBreakable = true;
												di.Health = (int)DrawLineStatus.Red;
												drawLineFlag = true;
												break;
										}
										// Only the five line types set the flag; for other armed
										// types the stroke draws nothing and nothing is recorded.
										if( drawLineFlag == true ) {
											di.type = ObjectToDraw;
											// World endpoints are converted back to screen
											// fractions, e.g. point1 at screen x 270 on a
											// 1080-pixel-wide screen stores startX 0.25.
											di.startX = Camera.main.WorldToScreenPoint( point1 ).x / UnityEngine.Screen.width;
											di.startY = Camera.main.WorldToScreenPoint( point1 ).y / UnityEngine.Screen.height;
											di.endX = Camera.main.WorldToScreenPoint( point2 ).x / UnityEngine.Screen.width;
											di.endY = Camera.main.WorldToScreenPoint( point2 ).y / UnityEngine.Screen.height;
											myLevel.DrawItemsList.Add( di );
										}
									} else {//draw floating lines for game
										// In play mode a stroke becomes a breakable line with the
										// current lineHealth; it is not tagged, not linked to a
										// DrawItem and not saved in myLevel.
										drawLine = new DrawLineDir( point1,point2,Mat,physMat,true,lineHealth );
										drawLine.DrawL();
										lines.Add( drawLine );
									}
									usedLines++;
								}
							}
						}
						// Drag state ends with each release, so the next line drag picks its
						// endpoint afresh.
						Dragging = false;
						lineDragMode = LineDragMode.None;
					} else {
						// A touch consumed by the UI is skipped once; clearing the flag lets the
						// following touch be handled normally.
						ActionHandledByUI = false;
					}

					// if canceled/aborted via desopped touch, reset flag
				} else if( DKInput.GetInputType() == DKInput.InputType.Touch && DKInput.GetTouchPhase() == TouchPhase.Canceled && IsTouchDown == true ) {
					// A cancelled touch only clears the down flag; no selection changes and no
					// line is drawn.
					IsTouchDown = false;
				}
			}
		}
	}

	protected override void ClearScene() {
		// Repeatedly deletes the first item, which relies on DeleteItem removing it from
		// SceneItems; otherwise this loop would not end.
		while( SceneItems.Count > 0 ) {
			DeleteItem( SceneItems[0] );
		}
		CleanLines( lines );
		lines.Clear();
		if( ball != null )
			UnityEngine.Object.Destroy( ball );
		if( GTarget != null )
			UnityEngine.Object.Destroy( GTarget );
		//stop anim stuff
		GameObject.Find( "PS" ).GetComponent<ParticleSystem>().Stop();
		GameObject.Find( "PSBomb" ).GetComponent<ParticleSystem>().Stop();
		GameObject.Find( "PS" ).GetComponent<ParticleSystem>().Clear();
		GameObject.Find( "PSBomb" ).GetComponent<ParticleSystem>().Clear();
	}

	public override void SceneHandler() {
		// The base scene loop runs only in play mode, so nothing in the editor moves while it is
		// being built.
		if( isEditMode == false ) {
			base.SceneHandler();
		}
	}
	protected override void Init() {
		usedLines = 0;
		Time.timeScale = 0;//used to prevent call of unit updates in custom update function used to slow ball down, if this is not done dragging is bad
	}
	/// <summary>
	/// start timer to track time spent
	/// </summary>
	protected override void Ready() {
		// One-shot System.Threading.Timer: timerCallback fires once after 1000 ms on a thread-pool
		// thread, not Unity's main thread; a period of 0 means it does not repeat.
		timer = new Timer( new TimerCallback( timerCallback ),null,1000,0 );
	}
	/// <summary>
	/// Run this instance and set up scene
	/// </summary>
	override public void Run( object obj = null ) {
		// Order matters: Init resets the line count and freezes time, DrawSaveItems refills the
		// lines list from myLevel, and only then are all lines, including the exit line, rendered.
		Init();
		DrawSaveItems();
		DrawLines( lines );
	}

	public void HandleGUIButton( DrawObjects obj ) {
		// Arms the type that the next press or stroke in the play area will create.
		ObjectToDraw = obj;
	}

	/// <summary>
	/// draw the selected object
	/// </summary>
	/// <param name="sp">Sp.</param>
	private void DrawObject( Vector3 sp ) {
		List<DrawLineBase> l = new List<DrawLineBase>();

		// Touch position as screen fractions, e.g. (540, 960) on a 1080x1920 screen gives (0.5,
		// 0.5); the DrawItem stores the same centre.
		float cX = sp.x / UnityEngine.Screen.width;
		float cY = sp.y / UnityEngine.Screen.height;
		DrawDescr dd = new DrawDescr();
		dd.centx = cX;
		dd.centy = cY;
		Items item;
		DrawItem di = new DrawItem();
		di.type = ObjectToDraw;
		di.dd.centx = dd.centx;
		di.dd.centy = dd.centy;
		switch( ObjectToDraw ) {
			case DrawObjects.Ball:
				// The ball is a single object tracked in the ball field; ballDrawn then blocks a
				// second one in HandlePlayButtons.
				ball = du.DrawCircle( cX,cY,0.01f,0.5f,Mat );
				ball.tag = SelectableTag;
				ball.AddComponent<EditorExtras>();
				ball.GetComponent<EditorExtras>().DI = di;
				ballDrawn = true;
				break;
			case DrawObjects.Bomb:
				dd.hl = 0.02f;
				item = new Bomb( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.GravityDec:
				dd.hl = 0.02f;
				item = new GravityDec( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.GravityInc:
				dd.hl = 0.02f;
				item = new GravityInc( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.GravityZero:
				dd.hl = 0.02f;
				item = new GravityZero( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.RightWind:
				dd.hl = 0.02f;
				item = new RightWind( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.LeftWind:
				dd.hl = 0.02f;
				item = new LeftWind( dd,Mat );
				item.GetGameObject().tag = SelectableTag;
				item.GetGameObject().AddComponent<EditorExtras>();
				item.GetGameObject().GetComponent<EditorExtras>().DI = di;
				SceneItems.Add( item );
				break;
			case DrawObjects.LeftLine:
				// Walls run along the left or right edge from 0.1 to 0.9 and are recorded with
				// those fixed coordinates; they are not tagged, so a tap cannot select them.
				l.Add( du.drawlineDirect( 0,0.1f,0,0.9f,Mat,physMat,false,4 ) );
				lines.AddRange( l );
				di.startX = 0;
				di.startY = 0.1f;
				di.endX = 0;
				di.endY = 0.9f;
				break;
			case DrawObjects.RightLine:
				l.Add( du.drawlineDirect( 1,0.1f,1,0.9f,Mat,physMat,false,4 ) );
				lines.AddRange( l );
				di.startX = 1;
				di.startY = 0.1f;
				di.endX = 1;
				di.endY = 0.9f;
				break;
			case DrawObjects.Target:
				// Target and SmallTarget differ only in half-length, 0.04 versus 0.02; each
				// placement replaces the GTarget reference and keeps the description in
				// targetDescr.
				dd.hl = 0.04f;
				l = DrawTarget( dd );
				GTarget = BuildGroupedTarget( l,dd );
				GTarget.AddComponent<EditorExtras>();
				GTarget.GetComponent<EditorExtras>().DI = di;
				targetDescr = dd;
				targetDrawn = true;
				break;
			case DrawObjects.SmallTarget:
				dd.hl = 0.02f;
				l = DrawTarget( dd );
				GTarget = BuildGroupedTarget( l,dd );
				GTarget.AddComponent<EditorExtras>();
				GTarget.GetComponent<EditorExtras>().DI = di;
				targetDescr = dd;
				targetDrawn = true;
				break;
		}
		// The half-length is copied last so every case, including those that leave it unset,
		// records whatever dd holds.
		di.dd.hl = dd.hl;
		myLevel.DrawItemsList.Add( di );
		// Renders only the lines collected in l for walls and targets; for the other types l is
		// empty.
		DrawLines( l );
	}
	/// <summary>
	/// Draws the items from a save/continue game
	/// </summary>
	private void DrawSaveItems() {
		Items item;
		// Rebuilds each recorded DrawItem and attaches that same DrawItem to the new object, so
		// later drags and deletions update the list entries themselves.
		foreach( DrawItem di in myLevel.DrawItemsList ) {
			switch( di.type ) {
				case DrawObjects.Ball:
					ball = du.DrawCircle( di.dd.centx,di.dd.centy,0.01f,0.5f,Mat );
					ball.tag = SelectableTag;
					ball.AddComponent<EditorExtras>();
					ball.GetComponent<EditorExtras>().DI = di;
					ballDrawn = true;
					break;
				case DrawObjects.Bomb:
					// Saved items reuse their stored description, including the half-length set
					// when they were placed.
					item = new Bomb( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.GravityDec:
					item = new GravityDec( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.GravityInc:
					item = new GravityInc( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.GravityZero:
					item = new GravityZero( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.RightWind:
					item = new RightWind( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.LeftWind:
					item = new LeftWind( di.dd,Mat );
					item.GetGameObject().tag = SelectableTag;
					item.GetGameObject().AddComponent<EditorExtras>();
					item.GetGameObject().GetComponent<EditorExtras>().DI = di;
					SceneItems.Add( item );
					break;
				case DrawObjects.LeftLine:
					// Walls are rebuilt from the fixed edge coordinates, using the breakable flag
					// and health stored in the DrawItem.
					lines.Add( du.drawlineDirect( 0,0.1f,0,0.9f,Mat,physMat,di.IsBreakable,di.Health ) );
					break;
				case DrawObjects.RightLine:
					lines.Add( du.drawlineDirect( 1,0.1f,1,0.9f,Mat,physMat,di.IsBreakable,di.Health ) );
					break;
				case DrawObjects.Target:
				// Both target sizes share this path; the stored half-length is what tells them
				// apart.
				case DrawObjects.SmallTarget:
					List<DrawLineBase> l = DrawTarget( di.dd );
					GTarget = BuildGroupedTarget( l,di.dd );
					GTarget.AddComponent<EditorExtras>();
					GTarget.GetComponent<EditorExtras>().DI = di;
					targetDescr = di.dd;
					targetDrawn = true;
					break;
				case DrawObjects.WhiteLine:
				case DrawObjects.GreenLine:
				case DrawObjects.YellowLine:
				case DrawObjects.OrangeLine:
				case DrawObjects.RedLine:
					// The cast requires drawlineDirect to return a DrawLineDir here, otherwise it
					// throws InvalidCastException; these lines are not drawn yet, since Run calls
					// DrawLines afterwards.
					DrawLineDir drawLine = (DrawLineDir)du.drawlineDirect( di.startX,di.startY,di.endX,di.endY,Mat,physMat,di.IsBreakable,di.Health );
					drawLine.GetGameObject().tag = SelectableTag;
					drawLine.GetGameObject().AddComponent<EditorExtras>();
					drawLine.GetGameObject().GetComponent<EditorExtras>().DLD = drawLine;
					drawLine.GetGameObject().GetComponent<EditorExtras>().DI = di;
					drawLine.GetGameObject().GetComponent<EditorExtras>().SetLineSelectCollider();
					lines.Add( drawLine );
					break;
			}
		}
	}

	/// <summary>
	/// Toggles between edit and play mode
	/// </summary>
	public void ToggleMode() {
		// Entering play mode starts the timer; leaving it clears everything built during play and
		// calls SceneChange(0).
		if( isEditMode ) {
			isEditMode = false;
			Ready();
		} else {
			isEditMode = true;
			ClearScene();
			SceneChange( 0 );
		}
	}

	public bool GetisEditMode() {
		return isEditMode;
	}

	public DrawObjects GetObjectToDraw() {
		return ObjectToDraw;
	}

	public void SetLineHealth( int health ) {
		// Sets both the health used for play-mode strokes and the value stored on the level.
		lineHealth = health;
		myLevel.LineHealth = health;//set stored level healh temp
	}

	protected override void EndScene() {
		SceneChange( 0 );
	}

	protected override int GetGreenLimit() {
		// Set to 0 in the constructor and not changed anywhere in this class.
		return GreenLimit;
	}

	/// <summary>
	/// None is the idle state; Point1 or Point2 is latched on the first move of a line drag and
	/// reset on release.
	/// </summary>
	public enum LineDragMode { Point1,Point2,None };//used in line dragging
	private bool isEditMode;
	private int GreenLimit;
	private DrawObjects ObjectToDraw;
	private bool ballDrawn;
	private bool targetDrawn;
	private GameObject SelectedObject;
	/// <summary>
	/// For a line these are its two endpoint handles; for a target SelectedBox is a white copy; for
	/// other objects it is a single square with a trigger collider.
	/// </summary>
	private GameObject SelectedBox;
	private GameObject SelectedBox2;
	private bool Dragging;
	private LineDragMode lineDragMode;
	private GameObject GTarget;

	/// <summary>
	///  package target lines into a gameobject
	/// </summary>
	/// <param name="targetLines">Target lines.</param>
	/// <param name="dd">Dd.</param>
	private GameObject BuildGroupedTarget( List<DrawLineBase> targetLines,DrawDescr dd ) {
		// The name GTarget is how InputHandler and DrawSelectedBox recognise a target, so changing
		// it breaks dragging and selection.
		GameObject go = new GameObject( "GTarget" );
		go.transform.position = Camera.main.ScreenToWorldPoint( new Vector3( dd.centx * UnityEngine.Screen.width,dd.centy * UnityEngine.Screen.height ) );
		// Each line is cast to DrawLineDir, so every element must be one or the loop throws.
		foreach( DrawLineDir ldr in targetLines ) {
			ldr.GetGameObject().transform.parent = go.transform;
		}
		//set name as Tag so we know it's selectable
		go.tag = SelectableTag;
		//add a trigger collider to the game object and set the size based on descr
		go.AddComponent<BoxCollider2D>();
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		// The trigger box is the screen aspect ratio wide and 1 high in local units, e.g. 0.5625
		// by 1 on a 1080x1920 screen.
		go.GetComponent<BoxCollider2D>().size = new Vector2( (float)UnityEngine.Screen.width / UnityEngine.Screen.height,1 );
		return go;
	}

	/// <summary>
	/// This selects selected box, the one who can't be dragged but can be selected (and moved), this is
	/// because if the select box is both you can't get to objects under it
	/// </summary>
	private void DrawSelectedBox() {
		//destroy and recreate selectbox segments
		UnityEngine.Object.Destroy( SelectedBox );
		// Old handles are always destroyed before new ones are built; SelectedObject must not be
		// null on entry.
		UnityEngine.Object.Destroy( SelectedBox2 );
		if( SelectedObject.name != "GTarget" && SelectedObject.name != "lineDir" ) {
			SelectedBox = new GameObject( "SelectionBox" );
			DrawSelectionSquare( 0.02f,SelectedObject.transform.position,SelectedBox );
			SelectedBox.transform.position = SelectedObject.transform.position;
			SelectedBox.AddComponent<BoxCollider2D>();
			SelectedBox.GetComponent<BoxCollider2D>().isTrigger = true;
		} else if( SelectedObject.name == "GTarget" ) {//handle tarhet copy
													   //copy Gtarget method found at forum.unity3d.com/threads/how-to-copy-a-game-object-with-all-components.10855/
			SelectedBox = UnityEngine.Object.Instantiate( SelectedObject );
			// Assumes at least four children; GetChild throws if the target has fewer.
			for( int i = 0; i < 4; i++ ) {										   //hardcoded 4 children in target
				SelectedBox.transform.GetChild( i ).gameObject.GetComponent<LineRenderer>().SetColors( Color.white,Color.white );
				UnityEngine.Object.Destroy( SelectedBox.transform.GetChild( i ).gameObject.GetComponent<EdgeCollider2D>() );
				UnityEngine.Object.Destroy( SelectedBox.transform.GetChild( i ).gameObject.GetComponent<LineCollAudio>() );
			}
			SelectedBox.transform.position = SelectedObject.transform.position;
			SelectedBox.tag = "Untagged";
		} else if( SelectedObject.name == "lineDir" ) {
			// A line gets one handle per endpoint, each with a trigger collider, and a press on
			// either one starts the endpoint drag.
			SelectedBox = new GameObject( "SelectionBox" );
			SelectedBox2 = new GameObject( "SelectionBox2" );
			DrawSelectionSquare( 0.02f,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1(),SelectedBox );
			DrawSelectionSquare( 0.02f,SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2(),SelectedBox2 );
			SelectedBox.transform.position = SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint1();
			SelectedBox2.transform.position = SelectedObject.GetComponent<EditorExtras>().DLD.GetPoint2();
			//add a trigger collider to the game object and set the size based on descr
			SelectedBox.AddComponent<BoxCollider2D>();
			SelectedBox.GetComponent<BoxCollider2D>().isTrigger = true;
			//add a trigger collider to the game object and set the size based on descr
			SelectedBox2.AddComponent<BoxCollider2D>();
			SelectedBox2.GetComponent<BoxCollider2D>().isTrigger = true;
		}
	}
	/// <summary>
	/// draws the selection square around center as children of SB
	/// </summary>
	/// <param name="hl">Half length as a fraction of the screen width.</param>
	/// <param name="center">Center.</param>
	/// <param name="SB">Parent object.</param>
	private void DrawSelectionSquare( float hl,Vector3 center,GameObject SB ) {
		//find width of a pixel
		Vector3 p1 = new Vector3( 0,0 );
		// Converts the half-length from a fraction of screen width to world units by projecting
		// two screen points, e.g. 0.02 on a 1080-pixel-wide screen spans 21.6 pixels; that width
		// is used on both axes.
		Vector3 p2 = new Vector3( hl * UnityEngine.Screen.width,0 );
		p1 = Camera.main.ScreenToWorldPoint( p1 );
		p2 = Camera.main.ScreenToWorldPoint( p2 );
		p1.z = 0;
		p2.z = 0;
		float sz2 = p2.x - p1.x;
		//for some reason the same applies to y?

		//find the start and end points
		Vector3 s1 = new Vector3( center.x - sz2,center.y + sz2 ),e1 = new Vector3( center.x + sz2,center.y + sz2 );
		Vector3 s2 = new Vector3( center.x + sz2,center.y - sz2 ),e2 = new Vector3( center.x - sz2,center.y - sz2 );

		//draw the 4 lines (colors are default since they don't/shouldn't move in this draw phase)
		DrawLineDir d1 = new DrawLineDir( s1,e1,Mat,physMat,false,4 );
		DrawLineDir d2 = new DrawLineDir( e1,s2,Mat,physMat,false,4 );
		DrawLineDir d3 = new DrawLineDir( s2,e2,Mat,physMat,false,4 );
		DrawLineDir d4 = new DrawLineDir( e2,s1,Mat,physMat,false,4 );
		d1.DrawL();
		d2.DrawL();
		d3.DrawL();
		d4.DrawL();
		d1.GetGameObject().transform.parent = SB.transform;
		d2.GetGameObject().transform.parent = SB.transform;
		d3.GetGameObject().transform.parent = SB.transform;
		d4.GetGameObject().transform.parent = SB.transform;
		// The outline lines drop their colliders and LineCollAudio so they neither block physics
		// nor play sounds; selection hits come from the parent's own trigger collider.
		UnityEngine.Object.Destroy( d1.GetGameObject().GetComponent<EdgeCollider2D>() );
		UnityEngine.Object.Destroy( d2.GetGameObject().GetComponent<EdgeCollider2D>() );
		UnityEngine.Object.Destroy( d3.GetGameObject().GetComponent<EdgeCollider2D>() );
		UnityEngine.Object.Destroy( d4.GetGameObject().GetComponent<EdgeCollider2D>() );
		UnityEngine.Object.Destroy( d1.GetGameObject().GetComponent<LineCollAudio>() );
		UnityEngine.Object.Destroy( d2.GetGameObject().GetComponent<LineCollAudio>() );
		UnityEngine.Object.Destroy( d3.GetGameObject().GetComponent<LineCollAudio>() );
		UnityEngine.Object.Destroy( d4.GetGameObject().GetComponent<LineCollAudio>() );
	}

	public void DeleteSelectedObject() {
		if( SelectedObject != null ) {
			// The selected object's DrawItem must be in the list; if IndexOf returns -1, RemoveAt
			// throws ArgumentOutOfRangeException.
			myLevel.DrawItemsList.RemoveAt( myLevel.DrawItemsList.IndexOf( SelectedObject.GetComponent<EditorExtras>().DI ) );
			UnityEngine.Object.Destroy( SelectedObject );
			UnityEngine.Object.Destroy( SelectedBox );
			UnityEngine.Object.Destroy( SelectedBox2 );
			SelectedObject = null;
			ClearScene();
			SceneChange( 0 );
		} else if( myLevel.DrawItemsList.Count > 0 ) {
			myLevel.DrawItemsList.RemoveAt( myLevel.DrawItemsList.Count - 1 );//hack.
			ClearScene();
			SceneChange( 0 );
		}
	}

	public bool isLevelEssentialsSet() {
		// True once both a ball and a target have been placed or loaded.
		return ballDrawn && targetDrawn;
	}
}
