/*
 * An arrow sprite tied to a particle system, with an initial velocity, a y rotation, a counter and
 * a display limit; OnTriggerEnter handles trigger contacts.
 */
using UnityEngine;

public class SpriteArrow : MonoBehaviour
{
	public ParticleSystem	_parentObj;
	public float			_initialVelocity;

	private Transform	_myTrans;
	private float		_yRot;
	private float		_counter;
	private float		_maxDispTime;


	void Start()
	{
	}


	void Update()
	{
	}


	public void OnTriggerEnter( Collider collisionInfo )
	{
	}
}
