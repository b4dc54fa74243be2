using UnityEngine;

// コンティニュー時のコインショップ
public class PanelCoinShop : MonoBehaviour
{
}
