using System;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using IXNETEC.Business;
using Melsatra;
using Melsatra.SocialPlatformService;

namespace IXNETEC.Views
{
    /// <summary>
    /// The scene's root of the views: it holds the atlases and the shared panels and registers
    /// itself in SC when the scene wakes it.
    /// </summary>
    public class ViewManager : MonoBehaviour
    {
        public SpriteAtlas UIAtlas;
        public SpriteAtlas IconAtlas;
        public GraphicRaycaster GraphicRaycaster;
        public GameObject BgOverlay;

        public EarnTraderOverlayView EarnTraderOverlayView;
        public TraderMenuPanelView TraderMenuPanelView;
        public EarnCurrencyPanelView EarnCurrencyPanelView;
        public HUDView HUDView;

        void Awake()
        {
            SC.Register(this);
        }

        public Sprite GetHeadSprite(Trader trader)
        {
            return IconAtlas.GetSprite(trader.ImageName + "_head");
        }

        public Sprite GetBodySprite(Trader trader)
        {
            return IconAtlas.GetSprite(trader.ImageName + "_body");
        }

        public void EnableGraphicRaycaster(bool enable)
        {
            GraphicRaycaster.enabled = enable;
        }

        /// <summary>
        /// The overlay behind the panels shows while any panel under the view manager is open.
        /// </summary>
        public void UpdateBgOverlay()
        {
            bool anyOpen = false;
            foreach (BasePanelView panel in GetComponentsInChildren<BasePanelView>()) {
                anyOpen |= panel.gameObject.activeSelf;
            }
            BgOverlay.SetActive(anyOpen);
        }

        /// <summary>
        /// The Facebook login step; closeCB runs when it closes, logged in or not.
        /// </summary>
        public void ShowFBLogin(bool fromSettings, Action closeCB)
        {
            SC.Resolve<IFacebookService>().Login((bool success) => {
                if (closeCB != null) {
                    closeCB();
                }
            });
        }
    }
}
