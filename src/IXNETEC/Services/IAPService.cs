using System.Collections.Generic;
using BillingStandIn;
using IXNETEC.Business;

namespace IXNETEC.Services
{
	/// <summary>
	/// In-app purchases through the store's billing service; a paid product's bundles are credited
	/// to the player.
	/// </summary>
	public class IAPService
	{
		private readonly UserService _userService;

		/// <summary>
		/// Set while a purchase waits for the store's answer.
		/// </summary>
		public bool IsPurchasing { get; set; }

		public IAPService(UserService userService)
		{
			_userService = userService;
		}

		public void Init(string androidIapKey)
		{
			BillingStore.Connect(androidIapKey);
		}

		public void Purchase(string sku)
		{
			BillingStore.Purchase(sku, OnPurchaseAnswered);
		}

		private void OnPurchaseAnswered(string sku, bool paid)
		{
			IsPurchasing = false;
			if (!paid)
				return;
			StoreProduct product = _userService.GetStoreProduct(sku);
			foreach (StoreProductBundle bundle in _userService.GetStoreProductBundleList(product.StoreProductId))
				_userService.EarnCurrency(bundle.CurrencyType, bundle.Amount);
		}
	}
}
