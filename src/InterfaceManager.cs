using UnityEngine;

// バトル中の入力の管理
public class InterfaceManager : MonoBehaviour
{
}
