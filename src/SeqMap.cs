/*
 * A map scene component that holds only the map-type enum, whose one value is MAINSTORY.
 */
using UnityEngine;

// マップシーン
public class SeqMap : MonoBehaviour
{
	public enum MapType
	{
		MAINSTORY,
	}
}
