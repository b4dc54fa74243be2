using UnityEngine;

// リザルトの助っ人情報
public class HelperInfoItem : MonoBehaviour
{
}
