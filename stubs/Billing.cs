// Stand-in for the Android plug-in's Google Play billing. It connects and lists what was bought,
// and answers every purchase unpaid, a frame later as the store's dialog would; only a test's own
// call to PurchasePaidByTest makes a purchase succeed. AndroidMessage logs the dialog it would show.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public const int BILLING_RESPONSE_RESULT_OK = 0;
	public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;

	public static event Action<BillingResult> ActionBillingSetupFinished;
	public static event Action<BillingResult> ActionRetrieveProducsFinished;
	public static event Action<BillingResult> ActionProductPurchased;

	public AndroidInventory inventory = new AndroidInventory ();

	public void connect ()
	{
		Answer (() => ActionBillingSetupFinished, BILLING_RESPONSE_RESULT_OK, "Setup successful.");
	}

	public void retrieveProducDetails ()
	{
		Answer (() => ActionRetrieveProducsFinished, BILLING_RESPONSE_RESULT_OK, inventory.purchased.Count + " purchases");
	}

	public void purchase (string sku)
	{
		Debug.Log ("[billing] asks the player to pay for " + sku);
		Answer (() => ActionProductPurchased, BILLING_RESPONSE_RESULT_USER_CANCELED, "Purchase of " + sku + " not paid");
	}

	/// <summary>
	/// For tests only: the player pays for the product.
	/// </summary>
	public void PurchasePaidByTest (string sku)
	{
		inventory.purchased.Add (sku);
		Answer (() => ActionProductPurchased, BILLING_RESPONSE_RESULT_OK, "Purchase of " + sku + " paid");
	}

	static void Answer (Func<Action<BillingResult>> listeners, int response, string message)
	{
		Host.Schedule (1f / Host.FramesPerSecond, null, () => {
			Action<BillingResult> handlers = listeners ();
			if (handlers != null)
				handlers (new BillingResult { response = response, message = message });
		});
	}
}

public class AndroidInventory
{
	internal List<string> purchased = new List<string> ();

	public string GetProductDetails (string sku)
	{
		return purchased.Contains (sku) ? sku + " (purchased)" : null;
	}
}

public class BillingResult
{
	public int response;
	public string message;

	public bool isSuccess { get { return response == AndroidInAppPurchaseManager.BILLING_RESPONSE_RESULT_OK; } }
}

public static class AndroidMessage
{
	public static void Create (string title, string message)
	{
		Debug.Log ("[dialog] " + title + ": " + message);
	}
}
