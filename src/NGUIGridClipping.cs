/*
 * Declares the NGUIGridClipping component with no members of its own.
 */
using UnityEngine;

public class NGUIGridClipping : MonoBehaviour
{
}
