using UnityEngine;

// シナリオのページ(一覧の項目が親として持つ)
public class PanelScenarioBase : MonoBehaviour
{
}
