using UnityEngine;

/// <summary>
/// One lamp: its object is active exactly while it is lit.
/// </summary>
public class VehicleLight : MonoBehaviour
{
	public void TurnLight(bool on)
	{
		base.gameObject.SetActive(on);
	}
}
