/*
 * Menu of web pages inside the options: a tapped entry's object name is parsed into WebPageType,
 * and SelectWebPage opens the web view for information, help, inquiry and agreement, or a credit
 * web dialog for credit and license.
 */
using UnityEngine;

public class PanelWebLinks : MonoBehaviour
{
		private enum WebPageType
		{
				Information,
				Help,
				Inquiry,
				Agreement,
				Credit,
				license,
				Max
		}

		public UIDraggablePanel _panelMenu;

		private PanelWebDialog _webDialog;

		void Awake ()
		{
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
	
		public void Initialize ()
		{
		}
	
		private void SelectWebPage (WebPageType type)
		{
				switch (type) {
				case WebPageType.Information:
				case WebPageType.Help:
					NebulaUtility.OpenWebViewDialog();
					break;
				case WebPageType.Inquiry:
				case WebPageType.Agreement:
					NebulaUtility.OpenWebViewDialog();
					break;
				case WebPageType.Credit:
				case WebPageType.license:
						_webDialog = new PanelWebDialog ();
						_webDialog.Show (WEB_LINK.CREDIT);
						GameSection.SetEventData (_webDialog.Back);
						break;
				default:
						Debug.Log ("NoneLink");
						break;
				}
		}

		private void OnSelectMenu (GameObject obj)
		{
				// Object names must match WebPageType member names exactly, or Enum.Parse throws.
				WebPageType type = (WebPageType)System.Enum.Parse (typeof(WebPageType), obj.name);

				// The tap sound plays only when no web view is already open.
				if (NebulaUtility.isOpenWebView() == false) {
					SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
				}
				
				SelectWebPage (type);
		}
}
