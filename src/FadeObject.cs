/*
 * Gives every child renderer its own material copy so color changes affect only this object, and
 * SetColor puts one color on all of them. FadeStart records a duration, the start and target colors
 * and whether to destroy, resets the timer and applies the start color. Update counts elapsed time,
 * moves the color from start to target over the duration, and destroys the object once 10 seconds
 * have passed if FadeStart asked for it.
 */
using UnityEngine;

public class FadeObject : MonoBehaviour
{
	private Renderer[]	m_RendererList;				//レンダラーリスト
	private Transform		m_myTransform;	//自分のトランスフォーム
	
	private Collider 					m_Collider;			// 当たり判定
	
	private float 	m_Time;			//演出時間カウント
	private float 	m_TimeMax;		//演出時間
	private float 	m_PreTime;		//前回のカウント時間
	
	private Color	m_StartColor;	//開始色
	private Color	m_TargetColor;	//目標色
	
	private bool m_EndDestroy;

	void Awake()
	{
		m_RendererList = gameObject.GetComponentsInChildren<Renderer>();
		if( m_RendererList != null )
		{
			foreach ( Renderer r in m_RendererList )
			{
				if( r != null )
				{
					// The copy keeps color changes off materials shared with other objects.
					r.material = new Material( r.material );
				}
			}
		}
		
		m_myTransform		= this.transform;
		
		m_Collider = GetComponent<Collider>();
		
		m_EndDestroy = false;		// 演出終了時に削除しない場合は必要ない
	}

	// m_StartColor から m_TargetColorへの変化する演出
	public void FadeStart(float time, Color start, Color target, bool endDestroy)
	{
		m_TimeMax = time;
		m_Time = 0;
		m_StartColor = start;
		m_TargetColor = target;
		
		SetColor(start);
		
		m_EndDestroy = endDestroy;
	}
	
	public void SetColor(Color col)
	{
		foreach ( Renderer r in m_RendererList )
		{
			if( r != null )
			{
				r.material.color = col;
			}
		}
	}
	
	public void SetParent(GameObject parent, float zpos)
	{
		Vector3 localPos = transform.localPosition;
		transform.parent = parent.transform;
		// Keeps the local x and y and replaces only z.
		transform.localPosition = new Vector3( localPos.x, localPos.y, zpos );
	}
	
	void Update()
	{
		// 演出時間が10秒以上になった場合は、消す。
		if(m_EndDestroy && m_Time >= 10.0f)
		{
			GameObject.Destroy(gameObject);
		}
		// 演出時間をかけて m_StartColor から m_TargetColor へ (演出時間を過ぎたフレームで目標色になる)
		bool fading = m_Time < m_TimeMax;
		m_Time += Time.deltaTime;
		if(fading)
		{
			SetColor(Color.Lerp(m_StartColor, m_TargetColor, m_Time / m_TimeMax));
		}
	}
}
