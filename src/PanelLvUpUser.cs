using UnityEngine;

// ユーザーのレベルアップ表示
public class PanelLvUpUser : MonoBehaviour
{
}
