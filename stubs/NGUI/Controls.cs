// Stand-in for NGUI: UIButtonColor, UIButton, UIButtonOffset, UICheckbox, UISlider, UIInput and UICamera.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color defaultColor = Color.white;
	public Color hover = Color.white;
	public Color pressed = new Color(0.8f, 0.8f, 0.8f, 1f);
	public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);

	// Colours the target's widget (the button's own object when no target is set).
	protected void SetColor(Color c)
	{
		UIWidget w = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
		if (w != null) w.color = c;
	}
}

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// Enabled with its collider on; switching it switches the collider (or the button) and the colour.
	public bool isEnabled
	{
		get
		{
			Collider c = GetComponent<Collider>();
			return enabled && (c == null || c.enabled);
		}
		set
		{
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else enabled = value;
			SetColor(value ? defaultColor : disabledColor);
		}
	}

	// The click message: runs the onClick delegates.
	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIButtonOffset : MonoBehaviour
{
}

public class UICheckbox : MonoBehaviour
{
	public bool activeCheckbox;
}

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;
	float mValue = 1f;

	// A new value is sent with the function message to the receiver.
	public float sliderValue
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public class UIInput : MonoBehaviour
{
	public string value = "";
	public bool selected;
	public GameObject eventReceiver;
	public string functionName;

	// The player's submit (Enter): sends the text with the function message to the receiver.
	public void Submit()
	{
		if (eventReceiver != null) eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}

public class UICamera : MonoBehaviour
{
	// The camera of the active UICamera, else Camera.main.
	public static Camera cachedCamera
	{
		get
		{
			UICamera ui = NGUITools.FindActive<UICamera>();
			Camera c = ui != null ? ui.GetComponent<Camera>() : null;
			return c != null ? c : Camera.main;
		}
	}
}
