// Stand-in for the store billing handler: every purchase is answered unpaid, so no product is ever
// delivered; no start, setting or class makes it pay.
using System.Collections.Generic;
using UnityEngine;

public class PurchaseHandler
{
	public static PurchaseHandler instance = new PurchaseHandler ();

	/// <summary>Each product asked for, in order; none was paid.</summary>
	public readonly List<string> Unpaid = new List<string> ();

	public void Purchase (string productId)
	{
		Unpaid.Add (productId);
		Debug.Log ("PurchaseHandler: " + productId + " not paid");
	}
}
