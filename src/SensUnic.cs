/*
 * Sets the tag of an assigned BoxCollider's GameObject to Untagged, and does nothing when none is
 * assigned.
 */
using UnityEngine;

public class SensUnic : MonoBehaviour
{
	public void DisableIntersiz()
	{
		if (this.interzis_to_disable != null)
		{
			this.interzis_to_disable.tag = "Untagged";
		}
	}

	public BoxCollider interzis_to_disable;
}
