using UnityEngine;

// キャラクターの行動
public class CharaBehavior : MonoBehaviour
{
}
