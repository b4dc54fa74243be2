using UnityEngine;

// 敵の管理
public class EnemyManager : MonoBehaviour
{
}
