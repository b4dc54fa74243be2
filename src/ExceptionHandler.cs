/*
 * Keeps its game object alive across scene loads by marking it DontDestroyOnLoad in Start.
 */
using UnityEngine;

public class ExceptionHandler : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(this.gameObject);
	}
}
