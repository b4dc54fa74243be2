/*
 * Turns a wanted world scale into a local scale under a scaled parent.
 */
using UnityEngine;

// Unity 用の小道具.
public static class UnityUtility
{
	//親のワールドスケールの下で、ワールドスケールが scale になるローカルスケール
	public static Vector3 LocalScale( Vector3 parentLossyScale, Vector3 scale )
	{
		// Example: parent (2,2,1) and wanted (1,1,1) give (0.5,0.5,1).
		return new Vector3( scale.x / parentLossyScale.x, scale.y / parentLossyScale.y, scale.z / parentLossyScale.z );
	}
}
