/*
 * A single picker row: Initialize stores its index, sets its label, hooks the UIButton click to
 * send funcName to the parent with this row as the argument, and activates the row.
 */
using UnityEngine;

public class DrumRollItem : MonoBehaviour
{
	public UILabel	  _label;
	
	private int _index;
	void Start()
	{
	}

	public void Initialize( int index, string name, GameObject parent, string funcName )
	{
		
		this._index = index;
		_label.text = name;
		EventDelegate.Add( 
                	  this.GetComponent<UIButton>().onClick, () =>
                {
					// DontRequireReceiver: a parent without that method raises no error.
					parent.SendMessage(funcName, this, SendMessageOptions.DontRequireReceiver);
                }
            );

		NGUITools.SetActive (this.gameObject, true);
	}
	
	public void SetText(string txt)
	{
		_label.text = txt;
	}
}
