using UnityEngine;

// 画面(パネル)のルート. 各パネルやシステムウィンドウはこのオブジェクトの下に置かれます.
public class PanelManager : MonoBehaviour
{
}
