/*
 * Shows on the trader menu how many traders the user service reports as owned.
 */
using UnityEngine.UI;

namespace IXNETEC.Views
{
    public class TraderMenuPanelView : BasePanelView
    {
        public Text TextTraderCount;

        public void UpdateTraderCount()
        {
            TextTraderCount.text = UserService.GetOwnedTraderCount().ToString();
        }
    }
}
