/*
 * A MonoBehaviour whose constructor, Start and Update are empty, so it adds no behavior to its
 * object.
 */
using UnityEngine;

public class GUICameraScript : MonoBehaviour
{
	
	public GUICameraScript()
	{
	
	}
	
	
	private void Start()
	{
		
	}
	
	
	private void Update()
	{
		
	}

}
