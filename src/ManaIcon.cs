using UnityEngine;

// マナゲージのマナアイコン
public class ManaIcon : MonoBehaviour
{
}
