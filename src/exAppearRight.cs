/*
 * A baseBehavior subclass that holds an appear time and its maximum as private floats.
 */
using UnityEngine;

public class exAppearRight : baseBehavior
{
	private float _appearTime;

	private float _appearTimeMax;
}
