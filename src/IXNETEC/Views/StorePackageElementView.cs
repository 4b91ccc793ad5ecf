/*
 * Shows one store package. Init records the product, fills the gem, token and learning amounts
 * from the bundle list UserService returns for its id, and then fills the translated name and
 * price. UpdateTranslateText can be called again later to refresh the name and cost, but it
 * changes neither until Init has set StoreProduct. The buy button starts an IAP purchase only when
 * none is already marked as in progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IXNETEC.Business;
using IXNETEC.Services;
using Melsatra;

namespace IXNETEC.Views {
    public class StorePackageElementView : BaseElementView, IStoreElementView {
        public Text NameText;
        public Text GemText;
        public Text TokenText;
        public Text LearningText;
        public Text CostText;

        public StoreProduct StoreProduct { get; set; }

        public void Init(StoreProduct storeProduct) {
            // Update scroll rect
            UpdateScrollRect();

            // Save data
            StoreProduct = storeProduct;
            
            List<StoreProductBundle> list = UserService.GetStoreProductBundleList(storeProduct.StoreProductId);
            // Bundles with any other currency type are ignored. If several bundles share a type,
            // the last one wins, and a type with no bundle leaves its text unchanged.
            foreach (StoreProductBundle bundle in list) {
                if (bundle.CurrencyType == "Gem") {
                    GemText.text = bundle.Amount.ToString();
                } else if (bundle.CurrencyType == "Learning") {
                    LearningText.text = bundle.Amount.ToString();
                } else if (bundle.CurrencyType == "Token") {
                    TokenText.text = bundle.Amount.ToString();
                }
            }
            // Name and cost can only be filled here, after StoreProduct has been set above.
            UpdateTranslateText();
        }

        public override void UpdateTranslateText() {
            base.UpdateTranslateText();
            if (StoreProduct != null) {
                NameText.text = UserService.GetTranslatedNewMessage(StoreProduct.Name);
                // For a PurchaseCost of 5, the text is "$5 " followed by the translated
                // UI_StoreBundle_USD string.
                CostText.text = "$" + StoreProduct.PurchaseCost.ToString() + " " + UserService.GetTranslatedNewMessage("UI_StoreBundle_USD");
            }
        }

        /// <summary>
        /// Only clears disposables; nothing is subscribed again here.
        /// </summary>
        public void Resubscribe() {
            ClearDisposables();
        }

        public void OnBuyButtonClick() {
            if (StoreProduct.PurchaseType == "IAP") {
                IAPService iapService = SC.Resolve<IAPService>();
                if (!iapService.IsPurchasing) {
                    // IsPurchasing is set before Purchase runs, so further taps are ignored while
                    // it stays true. Purchase types other than IAP do nothing here.
                    iapService.IsPurchasing = true;
                    iapService.Purchase(StoreProduct.Sku);
                }
            }
        }
    }
}
