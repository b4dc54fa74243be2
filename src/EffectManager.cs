using UnityEngine;

//======================
//エフェクト管理クラス
//engine : Unity3D 
//2014/04/22
//======================
public class EffectManager : ScriptableObject
{
}
