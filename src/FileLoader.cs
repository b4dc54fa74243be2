/*
 * Declares the FileLoader component with no members of its own.
 */
using UnityEngine;

public class FileLoader : MonoBehaviour
{
}
