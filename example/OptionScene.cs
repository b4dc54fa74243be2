// The engine's part of the option scene: SeqOption's scene objects with their inspector wiring
// (the UI camera with its event receiver, the book with its contents, the back and map buttons, the side covers).
using System.Collections.Generic;
using UnityEngine;

public static class OptionScene
{
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	static UIButton Button(GameObject parent, string name, SeqOption seq, string method, bool sendsItself)
	{
		UIButton button = Child(parent, name).AddComponent<UIButton>();
		button.gameObject.AddComponent<BoxCollider>();
		List<EventDelegate.Parameter> parameters = new List<EventDelegate.Parameter>();
		if (sendsItself) parameters.Add(new EventDelegate.Parameter(button.gameObject));
		button.onClick.Add(new EventDelegate(seq, method, parameters));
		return button;
	}

	// The scene's objects are loaded wired and then enabled; SeqOption starts on the first frame.
	public static SeqOption Load()
	{
		GameObject root = new GameObject("UI Root");
		GameObject cam = Child(root, "UICamera");
		cam.AddComponent<UIEventReceiver>();
		GameObject go = Child(root, "SeqOption");
		go.SetActive(false);
		SeqOption seq = go.AddComponent<SeqOption>();
		seq._uiCam = cam.AddComponent<Camera>();
		seq._uiRoot = root.transform;
		seq._panelBook = Child(go, "PanelBook").AddComponent<PanelBook>();
		seq._nullBookContents = Child(seq._panelBook.gameObject, "BookContents");
		seq._btnBack = Button(go, "Back", seq, "Back", false);
		seq._btnMap = Button(go, "Map", seq, "Map", true).gameObject;
		seq._sideCover = new[] { Child(go, "SideCoverLeft"), Child(go, "SideCoverRight") };
		go.SetActive(true);
		return seq;
	}
}
