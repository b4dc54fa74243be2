using UnityEngine;

// キャラのレベルアップ表示
public class PanelLvUpChara : MonoBehaviour
{
}
