// Stand-in for Prime31's Google billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils): there is no store here, so every purchase answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleIAB
{
	public static void init(string publicKey)
	{
	}

	// The store's answer comes on the next frame: billing unavailable.
	public static void purchaseProduct(string sku, string developerPayload)
	{
		Host.At(null, 0, () => GoogleIABManager.Fail("billing is unavailable on this device: " + sku));
	}
}

public class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void Fail(string message)
	{
		Debug.Log("purchase failed: " + message);
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(message, 3);
	}
}

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj);
		}
	}
}
