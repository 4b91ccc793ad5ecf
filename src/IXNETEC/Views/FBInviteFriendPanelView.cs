/*
 * Builds and drives the invite-rewards panel: a list of per-tier element views, two featured
 * trader slots, and a progress bar of accepted invites. Init creates the elements once, refreshes
 * them, and at most every 300 seconds asks the Facebook service for new accepted invites,
 * refreshing again when that call reports back. Element clicks come back through ClaimCB, which
 * marks the tier claimed, grants its reward and refreshes. The invite button runs a login flow
 * first when needed, and closing the panel updates the HUD invite button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IXNETEC.Business;
using Melsatra;

namespace IXNETEC.Views
{
    public class FBInviteFriendPanelView : BasePanelView
    {
        public UnityEngine.UI.Image ImageMiddleTraderHead;
        public UnityEngine.UI.Image ImageMiddleTraderBody;
        public UnityEngine.UI.Image ImageMiddleGlow;
        public Text TextMiddleCount;

        public UnityEngine.UI.Image ImageEndTraderHead;
        public UnityEngine.UI.Image ImageEndTraderBody;
        public UnityEngine.UI.Image ImageEndGlow;
        public Text TextEndCount;

        public UnityEngine.UI.Image ImageInviteBar;
        public Text TextInvitedCount;

        public GameObject FBInviteFriendElementPrefab;
        public GameObject GridLayout;

        private float _lastUpdateTime = 0f;
        private List<FBInviteFriendElementView> _elementList;

        private const int MiddleTowerIndex = 10;
        private const int EndTowerIndex = 10;

        /// <summary>
        /// Tier numbers of the first and second trader-reward tiers found by Init; 0 means not yet
        /// assigned.
        /// </summary>
        private int _middleTraderIndex;
        private int _endTraderIndex;

        /// <summary>
        /// Created on first access so every method can iterate it, even before Init has run.
        /// </summary>
        private List<FBInviteFriendElementView> ElementList {
            get {
                if (_elementList == null) {
                    _elementList = new List<FBInviteFriendElementView>();
                }

                return _elementList;
            }
        }

        public void Init()
        {
            // Elements are built only while the list is empty; later calls reuse them and just
            // refresh.
            if(ElementList.Count == 0) {
                // Tiers 1 to 20 are queried; tiers with no user row or no reward config are
                // skipped, so the list may hold fewer than 20 elements, in ascending tier order.
                for (var i = 1; i <= 20; i++) {
                    var ufi = UserService.GetUserFacebookInvite(i);
                    if (ufi != null && ufi.FacebookInvite != null) {
                        GameObject go = Instantiate(FBInviteFriendElementPrefab);
                        go.transform.SetParent(GridLayout.transform, false);
                        FBInviteFriendElementView element = go.GetComponent<FBInviteFriendElementView>();
                        // Each element gets the current accepted count so its claim button is
                        // correct from the start.
                        element.Init(ufi, FacebookService.AcceptedInviteCount, ClaimCB);
                        ElementList.Add(element);

                        // The first trader-reward tier fills the middle slot and the second fills
                        // the end slot; further trader tiers appear only in the list. With trader
                        // rewards at tiers 10 and 20, middle shows 10 and end shows 20.
                        if (ufi.FacebookInvite.RewardType == FacebookInviteRewardType.Trader) {
                            // RewardAmount is read as a trader id here, as in the element view.
                            UserTrader ut = UserService.GetUserTraderByTraderId((int)ufi.FacebookInvite.RewardAmount);
                            if(_middleTraderIndex == 0) {
                                _middleTraderIndex = i;
                                TextMiddleCount.text = i.ToString();
                                ImageMiddleTraderHead.sprite = ViewManager.GetHeadSprite(ut.Trader);
                                ImageMiddleTraderBody.sprite = ViewManager.GetBodySprite(ut.Trader);
                                CommonUIFunction.AdjustTraderHeadImage(ImageMiddleTraderHead, 0f);
                                CommonUIFunction.AdjustTraderBodyImage(ImageMiddleTraderBody, 0f);
                            }
                            else if(_endTraderIndex == 0) {
                                _endTraderIndex = i;
                                TextEndCount.text = i.ToString();
                                ImageEndTraderHead.sprite = ViewManager.GetHeadSprite(ut.Trader);
                                ImageEndTraderBody.sprite = ViewManager.GetBodySprite(ut.Trader);
                                CommonUIFunction.AdjustTraderHeadImage(ImageEndTraderHead, 0f);
                                CommonUIFunction.AdjustTraderBodyImage(ImageEndTraderBody, 0f);
                            }
                        }
                    }
                }
            }

            UpdateUI();

            Debug.Log("current time:" + Time.realtimeSinceStartup);
            Debug.Log("last update time:" + _lastUpdateTime);
            // Asks the service for new accepted invites at most once every 300 seconds of real
            // time; the first open always checks, as _lastUpdateTime stays 0 until a check runs.
            if (_lastUpdateTime == 0f || Time.realtimeSinceStartup - _lastUpdateTime > 300f) {
                _lastUpdateTime = Time.realtimeSinceStartup;
                // The callback runs UpdateUI again so newly accepted invites reach the bar and the
                // claim buttons.
                FacebookService.CheckInviteSuccess(() => {
                    UpdateUI();
                });
            }

            UpdateTranslateText();
        }

        /// <summary>
        /// Runs when an element's claim button is clicked. Only a tier not yet claimed is
        /// processed, and ChangeInviteToClaimState is called before its reward is granted.
        /// </summary>
        private void ClaimCB(FBInviteFriendElementView fev)
        {
            UserFacebookInvite ufi = fev.UserFacebookInvite;
            if (ufi.State != (int)InviteState.Claimed)
            {
                UserService.ChangeInviteToClaimState(ufi);

                if (ufi.FacebookInvite.RewardType == FacebookInviteRewardType.Trader) {
                    // GainTraderById reports whether the trader was already owned; a duplicate
                    // makes the overlay show the configured duplicate gem amount instead of 0.
                    bool isDuplicated = UserService.GainTraderById((int)ufi.FacebookInvite.RewardAmount);
                    Trader trader = UserService.GetTrader((int)ufi.FacebookInvite.RewardAmount);
                    ViewManager.EnableGraphicRaycaster(false);
                    ViewManager.EarnTraderOverlayView.Show(true);
                    ViewManager.EarnTraderOverlayView.Init(trader, 0, 0, isDuplicated ? UserService.GeneralConfig.TokenGachaDuplicateGem : 0, false);
                    ViewManager.TraderMenuPanelView.UpdateTraderCount();
                }
                else if (ufi.FacebookInvite.RewardType == FacebookInviteRewardType.MajorTrade) {
                    // The buff takes the tier's RewardAmount and its Duration.
                    UserService.AddUserBuff("MajorTrade", ufi.FacebookInvite.RewardAmount, ufi.FacebookInvite.Duration);
                }
                else {
                    // Gem and Coin each play their effect, fill the earn panel and credit the
                    // currency.
                    ViewManager.EarnCurrencyPanelView.Show(true);

                    if (ufi.FacebookInvite.RewardType == FacebookInviteRewardType.Gem)
                    {
                        EffectManager.MassiveGemEffect();
                        ViewManager.EarnCurrencyPanelView.Init(FacebookInviteRewardType.Gem, ufi.FacebookInvite.RewardAmount, EarnType.Others);
                        UserService.EarnCurrency(FacebookInviteRewardType.Gem, ufi.FacebookInvite.RewardAmount);
                    }
                    else if (ufi.FacebookInvite.RewardType == FacebookInviteRewardType.Coin)
                    {
                        EffectManager.MassiveCoinEffect();
                        ViewManager.EarnCurrencyPanelView.Init(FacebookInviteRewardType.Coin, ufi.FacebookInvite.RewardAmount, EarnType.Others);
                        UserService.EarnCurrency(FacebookInviteRewardType.Coin, ufi.FacebookInvite.RewardAmount);
                    }
                }
            }
            // Refresh runs on every click, claimed or not, updating buttons, masks and the bar.
            UpdateUI();
        }

        public override void UpdateTranslateText()
        {
            base.UpdateTranslateText();

            // Forwards the retranslation to each element after the panel's own text.
            foreach (FBInviteFriendElementView fev in ElementList)
            {
                fev.UpdateTranslateText();
            }
        }

        private void UpdateUI()
        {
            string messageText = UserService.GetTranslatedNewMessage("InviteRewardMessageText");

            foreach (FBInviteFriendElementView fev in ElementList)
            {
                fev.UpdateClaimState(FacebookService.AcceptedInviteCount);
            }

            // The shown count is capped at the element count: with 25 accepted invites and 20
            // elements the text reads 20/20 and the bar is full; with 7 it reads 7/20 and fills to
            // 0.35.
            int count = FacebookService.AcceptedInviteCount;
            if (count > ElementList.Count) {
                count = ElementList.Count;
            }
            // With no elements the bar stays empty.
            ImageInviteBar.fillAmount = ElementList.Count == 0 ? 0f : (float)count / ElementList.Count;
            TextInvitedCount.text = string.Format("{0}/{1}", count, ElementList.Count);
        }

        AppsFlyerService _appsFlyerService = null;
        /// <summary>
        /// Resolved lazily through SC; if resolution fails the field stays null and the next access
        /// tries again.
        /// </summary>
        private AppsFlyerService AppsFlyerService {
            get {
                if (_appsFlyerService == null) {
                    SC.TryResolve(out _appsFlyerService);
                }
                return _appsFlyerService;
            }
        }

        private void InviteFriend() {
            // The same translated message is passed for both text arguments. The facebook_invite
            // event is sent only on a successful invite and only when the service resolved.
            FacebookService.InviteFriend(UserService.GetTranslatedNewMessage("UI_Invite_InviteFriends"), UserService.GetTranslatedNewMessage("UI_Invite_InviteFriends"), delegate (bool success) {
                if (success && this.AppsFlyerService != null) {
                    this.AppsFlyerService.TrackEvent("facebook_invite", new Dictionary<string, string>());
                }
            });
        }
        
        public void OnBtnInviteClick()
        {
            SoundManager.PlayButtonGeneral();

            // When logged out, the panel hides behind the login view; the callback shows it again,
            // refreshes the background overlay, and invites only if the login succeeded.
            if (!FacebookService.IsLoggedIn)
            {
                this.gameObject.SetActive(false);
                ViewManager.ShowFBLogin(false, () => {
                    this.gameObject.SetActive(true);
                    ViewManager.UpdateBgOverlay();

                    if (FacebookService.IsLoggedIn) {
                        InviteFriend();
                    }
                });
            } else {
                InviteFriend();
            }
           
        }

        public void OnCloseButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            Close();
        }

        /// <summary>
        /// The HUD invite button is refreshed each time the panel closes.
        /// </summary>
        public override void Close(bool transition = true)
        {
            base.Close(transition);
            ViewManager.HUDView.UpdateFBInviteButton();
        }
    }
}
