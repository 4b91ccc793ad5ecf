using UnityEngine;
using UnityEngine.UI;
using IXNETEC.Business;

namespace IXNETEC.Views
{
    /// <summary>
    /// Shows a trader the player has just earned, and the gems given instead when it was owned
    /// already.
    /// </summary>
    public class EarnTraderOverlayView : BasePanelView
    {
        public Text TextTraderName;
        public Image ImageTraderHead;
        public Image ImageTraderBody;
        public GameObject DuplicateGemContainer;
        public Text TextDuplicateGem;

        public void Init(Trader trader, int tokenSpent, int gemSpent, long duplicateGem, bool fromGacha)
        {
            TextTraderName.text = trader.TraderName;
            ImageTraderHead.sprite = ViewManager.GetHeadSprite(trader);
            ImageTraderBody.sprite = ViewManager.GetBodySprite(trader);
            DuplicateGemContainer.SetActive(duplicateGem > 0);
            TextDuplicateGem.text = Converters.ShortenNumberText(duplicateGem);
        }

        /// <summary>
        /// Turns the raycasts back on that were turned off while the overlay was up.
        /// </summary>
        public override void Close(bool transition = true)
        {
            base.Close(transition);
            ViewManager.EnableGraphicRaycaster(true);
        }
    }
}
