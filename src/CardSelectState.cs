/*
 * Overlay on a card list item that marks its selection state; SetState deactivates the overlay
 * panel root for any state it is given.
 */
using UnityEngine;
using PartyParameter;

public class CardSelectState : MonoBehaviour
{

		/// <summary>
		/// Max follows the real states as a count.
		/// </summary>
		public enum SelectState
		{
				Selecting,
				InvalidCard,
				SameCharacter,
				CostOver,
				NeedEncount,
				DifferentWeapon,
				None,
				Max
		}

		public GameObject _nullPanel;
		public UISprite _stateBase;
		public UISprite _stateTxt;
		public UILabel _stateInfo;
		public GameObject _infoBase;

		private SelectState _curState;
		private readonly string[] _stateInfoTxt;

		void Awake ()
		{
		}

		public void SetState (SelectState state, string msg, bool setMsgBase)
		{
				// none or selecting state don't show
				_nullPanel.SetActive (false);
		}
}
