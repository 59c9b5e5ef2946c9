// Stand-in for the store behind IAPCombo (billing), written for this project: not its code. There
// is no store here, so it answers unpaid: product data fails and purchases fail. Only a test's own
// call may set paid; Restore then returns the non-consumables bought.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IAPCombo {
	public static IAPCombo Instance = new IAPCombo();

	public List<IAPProduct> productList = new List<IAPProduct>();
	public bool paid;
	List<string> bought = new List<string>();

	public void Init() {
		Debug.Log("IAP init: no store");
	}

	public void ProductData(string[] ids, Action<bool> callback) {
		Debug.Log("IAP product data " + string.Join(",", ids) + ": no store");
		callback(false);
	}

	public void Purchase(string productId, Action<bool, object> callback, bool consumable) {
		Debug.Log("IAP purchase " + productId + (paid ? ": paid" : ": unpaid"));
		if (paid && !consumable) {
			bought.Add(productId);
		}
		callback(paid, productId);
	}

	public void Restore(Action<List<string>> callback) {
		callback(new List<string>(bought));
	}
}

public class IAPProduct {
	public string productId;
	public string currencySymbol;
	public string price;
}
