/*
 * Switches a traffic-light part between red, green and yellow: each setter turns on only its own
 * VehicleLight group, turns the other two groups off, sets isOn and retags the GameObject holding
 * this object's Collider.
 */
using UnityEngine;

public class SemaforPart : MonoBehaviour
{
	public void SetRed()
	{
		this.isOn = false;
		for (int i = 0; i < this.greens.Length; i++)
		{
			this.greens[i].TurnLight(false);
		}
		for (int j = 0; j < this.reds.Length; j++)
		{
			this.reds[j].TurnLight(true);
		}
		for (int k = 0; k < this.yellows.Length; k++)
		{
			this.yellows[k].TurnLight(false);
		}
		base.GetComponent<Collider>().tag = "semaforOff";
	}

	public void SetGreen()
	{
		this.isOn = true;
		for (int i = 0; i < this.greens.Length; i++)
		{
			this.greens[i].TurnLight(true);
		}
		for (int j = 0; j < this.reds.Length; j++)
		{
			this.reds[j].TurnLight(false);
		}
		for (int k = 0; k < this.yellows.Length; k++)
		{
			this.yellows[k].TurnLight(false);
		}
		base.GetComponent<Collider>().tag = "semaforOn";
	}

	public void SetYellow()
	{
		// Yellow counts as on just like green, so only SetRed produces the semaforOff tag and a
		// false isOn.
		this.isOn = true;
		for (int i = 0; i < this.greens.Length; i++)
		{
			this.greens[i].TurnLight(false);
		}
		for (int j = 0; j < this.reds.Length; j++)
		{
			this.reds[j].TurnLight(false);
		}
		for (int k = 0; k < this.yellows.Length; k++)
		{
			this.yellows[k].TurnLight(true);
		}
		base.GetComponent<Collider>().tag = "semaforOn";
	}

	public VehicleLight[] greens;

	public VehicleLight[] yellows;

	public VehicleLight[] reds;

	public bool isOn;
}
