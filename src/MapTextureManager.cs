using UnityEngine;

// マップで使うテクスチャの管理
public class MapTextureManager : MonoBehaviour
{
}
