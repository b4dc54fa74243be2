/*
 * Unity component that fills weapon gauges and a hidden-skill label. Initialize sets attack,
 * critical and guard as random current values against fixed maxima. It then writes the name of the
 * card's secret skill resource into the label, so info and its _secretSkillResource must be
 * non-null.
 */
using UnityEngine;
using CardData;

public class WeaponInfo : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public UITweener		_tweener;
	
	// ステータスゲージ
	public Transform[]		_gageAtk;			// 攻撃
	public Transform[]		_gageCritical;		// クリティカル
	public Transform[]		_gageGuard;			// ガード
	public UILabel			_spEffectName;		// 隠れたスキル名表示用
	
	/************************************************
	* private variables
	************************************************/
	private readonly int	_gageSize = 10;


	/************************************************
	* MonoBehaviour methods
	************************************************/
	/************************************************
	* public methods
	************************************************/
	public void Initialize( CardInfo info )
	{
		//-- ステータスレベル
		SetAtk( 180, Random.Range(100, 180) );
		// UnityEngine.Random.Range with ints excludes its upper bound. So attack draws 100 to 179
		// of 180, critical 75 to 149 of 150, and guard 50 to 119 of 120. The gauge values come
		// from these draws, not from info.
		SetCritical( 150, Random.Range(75, 150) );
		SetGuard( 120, Random.Range(50, 120) );
		
		//-- 隠れたスキル名
		SetSpEffect( info._secretSkillResource.Name );
	}
	
	/************************************************
	* private methods
	************************************************/

	// 攻撃
	private void SetAtk( int valMax, int curVal )
	{
	}
	
	// クリティカル
	private void SetCritical( int valMax, int curVal )
	{
	}
	
	// ガード
	private void SetGuard( int valMax, int curVal )
	{
	}
	
	// 隠れたスキル名
	private void SetSpEffect( string name )
	{
		_spEffectName.text = name;
	}
	

	//-- Common.
	// 表示/非表示切り替え
	public void Toggle()
	{
	}
	
	private void TweenEnd()
	{
	}
}
