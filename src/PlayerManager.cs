using UnityEngine;

// 味方キャラの管理
public class PlayerManager : MonoBehaviour
{
}
