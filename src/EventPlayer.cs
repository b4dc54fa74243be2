using UnityEngine;

/// <summary>
/// Declares the EventPlayer component with no members of its own.
/// </summary>
public class EventPlayer : MonoBehaviour
{
}
