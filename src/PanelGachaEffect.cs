/*
 * Unity component for a touch-then-effect screen. It keeps inspector-linked touch and effect
 * roots, an effect Animation, a private touch Animation with an AnimationState, and the current
 * EffectState step. Unity calls OnEnable and OnDisable as the object is activated and deactivated.
 * GachaEffect_OnFingerTap receives a finger index and its Vector2 position.
 */
using UnityEngine;

public class PanelGachaEffect : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public GameObject				_nullGachaTouch;
	public GameObject				_nullGachaEffect;
	public Animation				_animEffect;			// ガチャエフェクト用(注:ピリカ、ユグドラシル)


	enum EffectState
	{
		TouchEffect = 0,
		GachaEffect,
		Fade,

		/// <summary>
		/// TouchEffect is fixed at 0 and the rest follow in order, so Max is 3.
		/// </summary>
		Max,
	}
	
	/************************************************
	* private variables
	************************************************/
	private EffectState				_effectState;
	private Animation				_animTouch;
	private AnimationState			_animState;
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}
	
	/************************************************
	* event methods
	************************************************/
	void GachaEffect_OnFingerTap( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	/************************************************
	* public methods
	************************************************/
	
	/************************************************
	* private methods
	************************************************/
}
