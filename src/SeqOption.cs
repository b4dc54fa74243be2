/*
 * Drives the option book scene: Start builds the PanelOption page and plays the book-opening
 * animation, and the book's finish callbacks move _effectState forward as pages open, fade and
 * flip. While enabled it listens to tap and drag input from the UI camera, turning horizontal
 * drags into page flips. Static fields carry scenario state between scenes: SetQuestClearEffect
 * records a cleared main scenario, ShowSelectedQuest turns it into _skipScenario, and
 * ClearStaticValues resets both. Leaving through Back or Map first asks PanelOption or a dialog
 * whether to go.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeqOption : MonoBehaviour
{

		public enum ContentsType
		{
				Option,
				Scenario,
				Max
		}

		/// <summary>
		/// The order matters: SelectScenario takes the next state as _effectState + 1.
		/// </summary>
		private enum EffectState
		{
				CoverOpen,
				BookOpen,
				PageFadeIn,
				FlipPage,
				PageFadeOut,
				Done,
				Max
		}

		public Camera _uiCam;
		public Transform _uiRoot;
		public GameObject _nullBookContents;
		public PanelBook _panelBook;
		public UIButton _btnBack;
		public GameObject _btnMap;
		public GameObject[] _sideCover;

		private PanelOption _panelOption;
		private PanelScenario _panelScenario;
		private ContentsType _type;
		private EffectState _effectState;
		private bool _enableFlick;
		private float _flickDeltaX;
		private float _flickBorderX;
	
		private PanelScenario.ScenarioType _selectedScenario = PanelScenario.ScenarioType.None;
		/// <summary>
		/// Statics outlive this component, so a scenario recorded before a scene change is still
		/// there when the option scene returns; ClearStaticValues resets them.
		/// </summary>
		private static PanelScenario.ScenarioType _clearedScenario = PanelScenario.ScenarioType.None;
		
		private static PanelScenario.ScenarioType _skipScenario = PanelScenario.ScenarioType.None;
		// Top から初期シーンへ移るときに立てる
		public static bool EffectingInitialScenario;
		

		void Awake ()
		{
		}

		// Use this for initialization
		void Start ()
		{
				SetOptionPanel ();
				// Once the book has opened, the state moves to PageFadeIn, past the states in
				// which Back is ignored.
				_panelBook.SetFinishCallback (delegate { _effectState = EffectState.PageFadeIn; });
				_panelBook.PlayOpenBook ();
		}

		void OnEnable ()
		{
				// The three touch handlers are registered while enabled and removed in OnDisable,
				// so they do not fire for a disabled sequence.
				List<UIEventReceiver.MessageData> listenerReceivers = new List<UIEventReceiver.MessageData> ();
				listenerReceivers.Add (new UIEventReceiver.MessageData ("OnFingerTap", SeqOption_OnFingerTap));
				listenerReceivers.Add (new UIEventReceiver.MessageData ("OnFingerDragBegin", SeqOption_OnFingerDragBegin));
				listenerReceivers.Add (new UIEventReceiver.MessageData ("OnFingerDragMove", SeqOption_OnFingerDragMove));

				_uiCam.gameObject.GetComponent<UIEventReceiver> ().SetListenerMessage (listenerReceivers);
		}

		void OnDisable ()
		{
				_uiCam.gameObject.GetComponent<UIEventReceiver> ().RemoveListenerMessage ();
		}
	
		// Update is called once per frame
		void Update ()
		{
	        SystemUI.SetDisplayTag(gameObject.layer);
        }
	
		public void HideSequenceButtons (bool hide)
		{
				_btnMap.SetActive (!hide);
				_btnBack.gameObject.SetActive (!hide);
		}

		public void HideBackButton (bool hide)
		{
				_btnBack.gameObject.SetActive (!hide);
		}

		public void EnableBackButton (bool enable)
		{
				_btnBack.isEnabled = enable;
		}
		
		public void SetSideCover (bool set)
		{
			foreach(GameObject item in _sideCover)
				item.SetActive(set);
		}
		
		public static void SetQuestClearEffect(QuestType type, int targetQuestID)
		{
			// Only Main quests record a scenario, taking the map state's storyID as a ScenarioType
			// value; Event quests keep any earlier value, and every other type clears it.
			if (type == QuestType.Main)
			{
				WebAPI.Response.UserMapState info = MapTransition.UpdateData();
				SeqOption._clearedScenario = (PanelScenario.ScenarioType)info.storyID; 
			}
			else if (type == QuestType.Event)
			{
				// この画面でEVENTシナリオは選択できない気がする
			}
			else
			{
				SeqOption._clearedScenario = PanelScenario.ScenarioType.None;
				return;
			}
		}
		// Transitionから入ったらコールする
		public static void ShowSelectedQuest(QuestType type, int targetQuestID)
		{
			// Nothing happens unless SetQuestClearEffect recorded a scenario; for a Main quest the
			// value moves from _clearedScenario to _skipScenario, which SetSkipScenarioPage reads.
			if (SeqOption._clearedScenario == PanelScenario.ScenarioType.None) return;
			if (type == QuestType.Main)
			{
				// クエストクリアによって増えたシナリオからBottomが始まったら、false
				GameSection.StayEvent();
				SeqOption._skipScenario = SeqOption._clearedScenario;
				SeqOption._clearedScenario = PanelScenario.ScenarioType.None;
			}
		}

		private void SkipScenario ()
		{
				SetSkipScenarioPage ();
		}
	
		private void SetSkipScenarioPage ()
		{
				_panelBook.HidePageLeft ();

				// The recorded value is remapped: TutorialPart or Prologue becomes MainPart and a
				// skip is sent; MainPart becomes Prologue and Event stays Event, both only showing
				// the option panel; other values go on to the skip unchanged.
				switch (_skipScenario) {
				case PanelScenario.ScenarioType.TutorialPart:
				case PanelScenario.ScenarioType.Prologue:
						_skipScenario = PanelScenario.ScenarioType.MainPart;
						break;
				case PanelScenario.ScenarioType.MainPart:
						_skipScenario = PanelScenario.ScenarioType.Prologue;
						SetOptionPanel ();
						return;
				case PanelScenario.ScenarioType.Event:
						_skipScenario = PanelScenario.ScenarioType.Event;
						SetOptionPanel ();
						return;
				default:
						break;
				}

				EventState eventState = new EventState ();
				eventState.scenarioType = (int)_skipScenario;

				// Makes PanelOption rebuild its scenario page on the next Scenario selection.
				_panelOption.SetScenarioReady ();

				System.Action skipAction = delegate {
						// skip check後
						PanelSkip panelSkip = GameSection.GetEventData () as PanelSkip;

						// MainPart fills the page before showing options; Prologue and Event show
						// options directly; other values do nothing.
						System.Action backToTop = delegate {
								switch (_skipScenario) {
								case PanelScenario.ScenarioType.MainPart:
										_panelBook.PlayFillPage (delegate {
												SetOptionPanel ();
										});
										break;
								case PanelScenario.ScenarioType.Prologue:
								case PanelScenario.ScenarioType.Event:
										SetOptionPanel ();
										break;
								}
						};

						// An already skipped state goes straight back, waiting for any page flip
						// in progress to finish first.
						if (eventState.skipFlag) {
								// skip済なら即シナリオTOPへ
								if (_panelBook != null && _panelBook.IsFlipping) {
										_panelBook.SetFinishCallback (delegate {
												backToTop ();
										});
								} else {
										backToTop ();
								}
						} else {
								// skip未済なら特殊シナリオを閲覧して戻る
								System.Action onSkipError = delegate {
										// 正常に動作すれば、ここは通らない予定
										backToTop ();
								};
								// The flag is set before sending, and both the error and success
								// paths end in backToTop.
								System.Action finishSkip = delegate {
										//スキップ完了
										eventState.skipFlag = true;
										panelSkip.SendSetScenarioCallback (eventState, true,
					                                onSkipError,
					                                backToTop);
								};
								finishSkip ();
						}
				};

				// StayEvent is called before PanelSkip.Create, which receives skipAction to run
				// after its check.
				GameSection.StayEvent ();

				Debug.Log ("SkipSend");
				PanelSkip.Create (transform, eventState.eventId, skipAction);
		}

		private void SetOptionPanel ()
		{
				_type = ContentsType.Option;
				// Built once from the Resources prefab under the book contents, on this object's
				// layer, and initialized with this object as its parent. On that first build a
				// pending scenario selection opens the Scenario menu, and a to_nebula_member
				// command left by the initial scene is cleared, so it runs once, and opens the
				// Download menu.
				if (_panelOption == null) {
						GameObject obj = NGUITools.AddChild (_nullBookContents, Resources.Load ("UI/PanelOption") as GameObject);
						NGUITools.SetLayer (obj, gameObject.layer);
						obj.name = "PanelOption";
						_panelOption = obj.GetComponent<PanelOption> ();
						// sceneから引き継ぎ可能なデータのみ、ここで入れるとして残す
						_panelOption.Initialize (gameObject);

						if (_selectedScenario != PanelScenario.ScenarioType.None) {
								_panelOption.SelectMenu (System.Array.Find (_panelOption._objMenus, menu => menu.name == "Scenario"));
						}
						
						// Command from initial scene, see also BottomLayerScene.cs
						if (DataStorage.BottomSceneStayData != null && (BottomSceneCommand)DataStorage.BottomSceneStayData.GetInt("InitialCommand") == BottomSceneCommand.to_nebula_member)
						{DataStorage.BottomSceneStayData = null; Debug.Log("OK");_panelOption.SelectMenu (System.Array.Find (_panelOption._objMenus, menu => menu.name == "Download"));}
				}
				// The page swap gets HideLeftPages as its callback, and _selectedScenario is
				// cleared so a later build does not reopen Scenario.
				_panelBook.SetPage (_panelOption.HideLeftPages);
				if (_selectedScenario != PanelScenario.ScenarioType.None) {
						_selectedScenario = PanelScenario.ScenarioType.None;
				}
		}

		private void SetScenarioPanel ()
		{
				_type = ContentsType.Scenario;
				// Built once as a bare child object with a PanelScenario added at runtime.
				if (_panelScenario == null) {
						GameObject obj = NGUITools.AddChild (_nullBookContents);
						NGUITools.SetLayer (obj, gameObject.layer);
						obj.name = "PanelScenario";
						_panelScenario = obj.AddComponent<PanelScenario> ();
						_panelScenario.Initialize (gameObject);
				}
	        SystemUI.SetDisplayTag(gameObject.layer);
                _panelBook.SetPage (_panelScenario.HideLeftPages);
		}

		private void SelectScenario (PanelScenario.ScenarioType type)
		{
				EventState eventState = new EventState ();
				eventState.scenarioType = (int)type;
				eventState.transferSceneName = "OPTION";
				// Types numbered 100 or above also record main as their source, and every type
				// asks the story scene to restore and return to OPTION.
				eventState.transferStayData = new DataStorage ();
				// 特殊シナリオはここで引き継ぎが必用になるため
				if ((int)type >= 100)
						eventState.transferStayData [SeqScenario.ScenarioFromKey] = "main";
				eventState.transferStayData [SeqStoryScenario.RestoreKey] = true;

				PanelScenario panelS = GameSection.GetEventData () as PanelScenario;
				// The step after the current state picks the animation: from PageFadeIn the next
				// is FlipPage, which leaves the options, flips to home and hands over the event
				// state; CoverOpen leads to BookOpen, which waits for the cover tween if there is
				// one; PageFadeOut leads to Done, which only sets done.
				EffectState nextState = _effectState + 1;

				// BGM stops before any page effect starts.
				controllerBGM.stop (true);

				bool done = false;
				System.Action action = delegate() {
						switch (nextState) {
						case EffectState.FlipPage:
								Debug.LogWarning ("DONE COVER");
								OnLeaveOption (false);
								_panelBook.PlayFlipToHome ();
								_panelBook.SetRoadScenarioEventState (eventState);
								break;
						case EffectState.BookOpen:
								CoverTween ct = _panelBook.PlayFlipToCover (true);
								if (ct != null) {
										ct.SetFinishCallback (delegate() {
												OnLeaveOption (false);
												_panelBook.PlayOpenBook ();
												_panelBook.SetRoadScenarioEventState (eventState);
										});
								} else {
										OnLeaveOption (false);
										_panelBook.PlayOpenBook ();
										_panelBook.SetRoadScenarioEventState (eventState);
								}
								break;
						case EffectState.PageFadeIn:
								OnLeaveOption (false);
								_panelBook.PlayFadeInPage ();
								_panelBook.SetRoadScenarioEventState (eventState);
								break;
						case EffectState.PageFadeOut:
								_panelBook.PlayFadeOutPage ();
								_panelBook.PlayEvent (panelS.PlayScenario);
								break;

						case EffectState.Done:
								done = true;
								break;

						}
				};

				// _effectState advances before the callbacks are set, so a second call steps on
				// from the new state.
				_effectState = nextState;
				_panelBook.SetFinishCallback (action);

				// A Drama type plays the drama with the book's flipped flag; any other type
				// changes the event to BOTTOM with the event state.
				if (eventState.scenarioType == (int)PanelScenario.ScenarioType.Drama) {
						_panelBook.AddFinishCallback (
								delegate() {
										eventState.isViewDrama = _panelBook.IsDramaFilpped;
										panelS.PlayDrama (eventState);
								});
				} else {
						_panelBook.AddFinishCallback (
								delegate() {
										Debug.LogWarning ("DONE HOME2");
										GameSection.ChangeEvent ("BOTTOM", eventState);
								});
				}

				_panelBook.AddFinishCallback (action);

		}

		private void SeqOption_OnFingerTap (int fingerIndex, Vector2 fingerPos)
		{
				// Taps are ignored when there is no main camera.
				if (Camera.main == null) {
						return;
				}

				Vector3 tap = UICamera.cachedCamera.ScreenToWorldPoint (fingerPos);
				// The finger position is projected through the main camera and tested against 2D
				// colliders; the hit collider receives OnFingerTap.
				Vector3 cast = Camera.main.ScreenToWorldPoint (fingerPos);
				Collider2D hit = Physics2D.OverlapPoint (new Vector2 (cast.x, cast.y));

				if (hit != null) {
						hit.SendMessage ("OnFingerTap");
				}
		}

		private void SeqOption_OnFingerDragBegin (int fingerIndex, Vector2 fingerPos, Vector2 startPos)
		{
				if (!_enableFlick) {
						return;
				}

				// Drag begin is unsubscribed during a drag and re-subscribed in
				// SeqOption_OnFingerDragMove once the book stops flipping.
				_uiCam.gameObject.GetComponent<UIEventReceiver> ().RemoveListenerMessage ("OnFingerDragBegin");
				_flickDeltaX = 0f;
				// 左ページがない方を押した時はスルーさせる
				if (_panelBook.FlipBasePosition == PanelBook.PageFilpBasePosition.Center) {
						// The border is the touch point for a centred book, half the screen width
						// for a right-based one, and 0 otherwise.
						_flickBorderX = fingerPos.x;
				}
				else if (_panelBook.FlipBasePosition == PanelBook.PageFilpBasePosition.Right) {
						_flickBorderX = _uiCam.pixelWidth / 2;
				}
				else {
						_flickBorderX = 0;
				}
		}

		private void SeqOption_OnFingerDragMove (int fingerIndex, Vector2 fingerPos, Vector2 delta)
		{
				// Horizontal movement accumulates across moves for the flick check below.
				_flickDeltaX += delta.x;
				if (_panelBook.IsActiveCurverTag) {
						_panelBook.DeactiveCurveTag ();
				}
				_panelBook.SetFlipFraction (fingerPos, delta);
				// An automatic flip finishes the page along the vertical centre line and blocks
				// further flicks until a finish callback re-enables them.
				if (_panelBook.IsAutoFlip (delta)) {
						Vector2 top = new Vector2 (_uiCam.pixelWidth / 2, _uiCam.pixelHeight);
						Vector2 bottom = new Vector2 (_uiCam.pixelWidth / 2, 0f);
						_panelBook.FinishMousePosition (top, bottom);
						_panelBook.FlipFinishPage ();
						_enableFlick = false;

				}
				if (_panelBook.IsFlipping == false) {
						float moveDiff = Mathf.Abs (_flickDeltaX);

						_uiCam.gameObject.GetComponent<UIEventReceiver> ().SetListenerMessage ("OnFingerDragBegin", SeqOption_OnFingerDragBegin);
						// Moves of -40 and -50 total -90, whose size 90 passes the 75-pixel
						// threshold, so a finish callback is set that re-enables flicks and resets
						// the total.
						if (moveDiff > 75f) {
								if (_flickDeltaX < 0) {
										//FlipTo:NextPage
										_panelBook.SetFinishCallback (
				                	delegate {
												_enableFlick = true;
												_flickDeltaX = 0f;
										});
								}
								if (_flickDeltaX > 0) {
										//FlipTo:PreviousPage
										_panelBook.SetFinishCallback (
				                	delegate {
												_enableFlick = true;
												_flickDeltaX = 0f;
										});
								}
						}
				}
		}
	
		private void Back ()
		{
				// Back is ignored while the cover or book is still opening.
				if (_effectState == EffectState.CoverOpen || _effectState == EffectState.BookOpen) {
						return;
				}

				switch (_type) {
				case ContentsType.Option:
						System.Action<bool> leave = type => {
								if (type) {
										_panelBook.PlayCloseOption ();
										OnLeaveOption (true);
										GameSection.StayEvent ();
								}
						};
						// Download cancellation is checked first, then the issue-ID page; only
						// when both allow it does the book close, play the tap sound and stay in
						// the event.
						_panelOption.CheckDownloadCancel (delegate(bool res) {
								if (res) {
										_panelOption.CheckIssueIDCancel (leave);
								} else {
										leave (false);
								}
						});
						break;
				case ContentsType.Scenario:
						// Leaving from a scenario page closes the book without the sound.
						_panelBook.PlayCloseOption ();
						OnLeaveOption (false);
						break;
				}
		}

		private void OnLeaveOption (bool playSE)
		{
				if (playSE) {
						SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
				}
		}

		private void Map (GameObject obj)
		{
			SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
			
			System.Action<bool> action = delegate(bool res) {
				if (res) {
					// _skipScenario is cleared before leaving for the map.
					SeqOption._skipScenario = PanelScenario.ScenarioType.None;
					pjUtil.TransitionToMap (SeqMap.MapType.MAINSTORY, 0, 0);	//	mapType, areaId, townId
				}
			};

			// With no selected scenario the map opens at once; otherwise the quit confirmation
			// must be accepted, and a refusal does nothing.
			if (_selectedScenario == PanelScenario.ScenarioType.None) {
				action (true);
			} else {
				PanelCommonDialog dialog = SystemUI.ShowCommonDialog (Localization.Get ("Scenario_QuitConfirm"), null);
				dialog.SetCallback (delegate(bool ret) {
					action (ret);
				});
			}
		}
		

		public static void ClearStaticValues ()
		{
				SeqOption._clearedScenario = PanelScenario.ScenarioType.None;
				SeqOption._skipScenario = PanelScenario.ScenarioType.None;
		}
}
