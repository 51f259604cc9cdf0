/*
 * In-app purchase init result: a status code of 0 means success, and both product properties
 * return WP8InAppPurchasesManager.Instance's list.
 */
using UnityEngine;
using System.Collections.Generic;
using SA.WP8.API;

public class WP8_InAppsInitResult : WP8_Result  {
	public WP8_InAppsInitResult(int statusCode) : base(statusCode == 0) {}

	[System.Obsolete("This property is deprecated. Use 'Products' property instead")]
	public List<WP8ProductTemplate> products {
		get {
			return Products;
		}
	}

	public List<WP8ProductTemplate> Products {
		get {
			return WP8InAppPurchasesManager.Instance.Products;
		}
	}
}
