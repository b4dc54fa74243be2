using UnityEngine;

// バトル進行の管理
public class BattleManager : MonoBehaviour
{
}
