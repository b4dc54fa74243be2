using UnityEngine;

// リザルトの宝箱
public class ItemTreasureBox : MonoBehaviour
{
}
