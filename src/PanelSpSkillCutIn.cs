/*
 * Shows the special-skill cut-in from three animated parts: the character cut-in, the chain and
 * the text. Each part has a root object, an Animation and a stored AnimationState. SetCutIn takes
 * battle parameters and a chain count, which is shown through the _chainNum sprite.
 */
using UnityEngine;

public class PanelSpSkillCutIn : MonoBehaviour
{
	public GameObject	_nullCutIn;
	public GameObject	_nullChain;
	public GameObject	_nullText;
	public UITexture[]	_charaSprites;
	public Animation	_cutInAnim;
	public Animation	_chainAnim;
	public Animation	_textAnim;
	public float		_animationTime;
	public UISprite		_chainNum;
	public UILabel		_textLabel;

	private AnimationState	_cutInAnimState;
	private AnimationState	_chainAnimState;
	private AnimationState	_textAnimState;
	private float			_animStartTime;
	private bool			_isCutInPlaying;
	private string[]		_chainNumName;


	void Start()
	{
	}


	void Update()
	{
	}


	void OnDestroy()
	{
	}


	public void SetCutIn( BattleParam param, int chainNum )
	{
	}


	private void StartAnimation()
	{
	}


	private void UpdateAnimation()
	{
	}
}
