/*
 * Fills the earned-currency panel: Gem picks the gem icon and any other currency the coin icon,
 * each fetched by name from the view manager's UI atlas, and the amount is shown shortened by
 * Converters.
 */
using UnityEngine.UI;
using IXNETEC.Business;

namespace IXNETEC.Views
{
    /// <summary>
    /// Shows a currency amount the player has just earned.
    /// </summary>
    public class EarnCurrencyPanelView : BasePanelView
    {
        public Image ImageCurrency;
        public Text TextAmount;

        public void Init(string currencyType, long amount, EarnType earnType)
        {
            string iconName = currencyType == FacebookInviteRewardType.Gem ? UserService.GetGemIconName(0) : UserService.GetCoinIconName(0);
            ImageCurrency.sprite = ViewManager.UIAtlas.GetSprite(iconName);
            TextAmount.text = Converters.ShortenNumberText(amount);
        }
    }
}
