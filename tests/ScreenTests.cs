/*
 * Exercises the invite, store, what's-new and Facebook features through their views and services
 * on a launched game. OpenInviteScreen sets up a launched game, the number of invited friends who
 * joined and an optional login, then builds the invite panel. It keeps the view manager and panel
 * in fields so the tests can check the overlays and HUD the panel drives. Other tests work on the
 * billing, AppsFlyer and Facebook SDK classes, whose switches and records decide and capture the
 * outcomes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppsFlyerStandIn;
using BillingStandIn;
using FacebookStandIn;
using IXNETEC.Services;
using IXNETEC.Views;
using Melsatra;
using Melsatra.SocialPlatformService;
using UnityEngine;
using Xunit;

namespace IXNETEC.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Set by OpenInviteScreen; holds the overlays, HUD and raycaster that claims and closes
        /// change.
        /// </summary>
        ViewManager _viewManager;
        /// <summary>
        /// The invite panel opened by OpenInviteScreen.
        /// </summary>
        FBInviteFriendPanelView _panel;

        /// <summary>
        /// Reads a single number from the save.
        /// </summary>
        static long Scalar(string sql)
        {
            return Game.Save.ExecuteScalar<long>(sql);
        }

        /// <summary>
        /// A launched game whose player is logged in to Facebook, where friendsJoined invited
        /// friends have joined, with the invite screen open.
        /// </summary>
        FBInviteFriendElementView[] OpenInviteScreen(int friendsJoined, bool loggedIn = true)
        {
            Game.NewDevice();
            Game.Launch();
            // Sets how many invited friends the Facebook check will report as joined.
            FacebookSdk.FriendsJoined = friendsJoined;
            if (loggedIn)
                SC.Resolve<IFacebookService>().Login(null);
            _viewManager = Game.Scene();
            _panel = Game.View<FBInviteFriendPanelView>(_viewManager);
            // Init copies this prefab into GridLayout, so it needs an element component that the
            // children can be found by.
            _panel.FBInviteFriendElementPrefab = new GameObject("FBInviteFriendElement");
            _panel.FBInviteFriendElementPrefab.AddComponent<FBInviteFriendElementView>();
            _panel.Init();
            return _panel.GridLayout.transform.GetComponentsInChildren<FBInviteFriendElementView>();
        }

        [Fact]
        public void InviteScreenShowsEachTierTheTradersAndTheBar()
        {
            FBInviteFriendElementView[] elements = OpenInviteScreen(6);

            // Eight tiers, from 1 to 20 invites, each labelled with its count.
            Assert.Equal(new[] { 1, 2, 3, 5, 8, 10, 15, 20 }, elements.Select(e => e.InviteAmount));
            Assert.Equal(new[] { "1", "2", "3", "5", "8", "10", "15", "20" }, elements.Select(e => e.TextCount.text));
            // With 6 friends joined, only tiers at or below 6 (1, 2, 3 and 5) can be claimed.
            Assert.Equal(new[] { true, true, true, true, false, false, false, false }, elements.Select(e => e.BtnClaim.activeSelf));
            Assert.Equal("25K", elements[1].TextRewardCurrency.text);
            // The tier 3 buff lasts 7200 s, shown as 2h.
            Assert.Equal("2h", elements[2].TextSkillTime.text);
            Assert.Equal("icon_skill_major_trade", elements[2].ImageSkillIcon.sprite.name);
            Assert.Equal("4", elements[3].TextRank.text);
            Assert.Equal("invite_frame_reward_trader2", elements[7].ImageBg.sprite.name);
            Assert.Equal("5", _panel.TextMiddleCount.text);
            Assert.Equal("trader_luck_head", _panel.ImageMiddleTraderHead.sprite.name);
            Assert.Equal("20", _panel.TextEndCount.text);
            Assert.Equal("trader_gold_body", _panel.ImageEndTraderBody.sprite.name);
            Assert.Equal("6/8", _panel.TextInvitedCount.text);
            // The bar measures against the next tier: 6 joined out of 8 is 0.75.
            Assert.Equal(0.75f, _panel.ImageInviteBar.fillAmount);

            // Opened again within 300 s: no new check, and the grid is not built twice.
            FacebookSdk.FriendsJoined = 8;
            _panel.Init();
            Assert.Equal("6/8", _panel.TextInvitedCount.text);
            // Init does not rebuild the grid, so it still has 8 children rather than 16.
            Assert.Equal(8, _panel.GridLayout.transform.childCount);
        }

        [Fact]
        public void ClaimingATierCreditsTheSaveOnce()
        {
            FBInviteFriendElementView[] elements = OpenInviteScreen(20);
            Dictionary<int, FBInviteFriendElementView> tier = elements.ToDictionary(e => e.InviteAmount);
            // Trader 15 is already owned before any claim.
            Game.Save.Execute("INSERT INTO user_trader (trader_id, level, is_owned) VALUES (15, 1, 1)");

            // Tier 5 grants a trader. While the overlay is open the raycaster is off, and Close
            // turns it back on.
            tier[5].BtnClick();
            Assert.True(_viewManager.EarnTraderOverlayView.gameObject.activeSelf);
            Assert.Equal("Lady Luck", _viewManager.EarnTraderOverlayView.TextTraderName.text);
            Assert.False(_viewManager.EarnTraderOverlayView.DuplicateGemContainer.activeSelf);
            Assert.False(_viewManager.GraphicRaycaster.enabled);
            Assert.Equal(1, Scalar("SELECT is_owned FROM user_trader WHERE trader_id = 12"));
            Assert.Equal("3", _viewManager.TraderMenuPanelView.TextTraderCount.text);
            // A trader reward pays no gems, so the balance stays at the starting 100.
            Assert.Equal(100, Scalar("SELECT user_gem FROM user_data"));
            _viewManager.EarnTraderOverlayView.Close();
            Assert.True(_viewManager.GraphicRaycaster.enabled);

            // Tier 20's reward is paid as 50 duplicate gems instead of a trader: 100 + 50 = 150.
            tier[20].BtnClick();
            Assert.True(_viewManager.EarnTraderOverlayView.DuplicateGemContainer.activeSelf);
            Assert.Equal("50", _viewManager.EarnTraderOverlayView.TextDuplicateGem.text);
            Assert.Equal(150, Scalar("SELECT user_gem FROM user_data"));

            tier[3].BtnClick();
            // Tier 3 adds a MajorTrade buff of amount 2 lasting 7200 s on map 1.
            Assert.Equal("MajorTrade 2 7200 1", Game.Save.ExecuteScalar<string>("SELECT buff_type || ' ' || amount || ' ' || duration || ' ' || world_map_id FROM user_buff"));

            // Tier 1 pays 50 gems: 150 + 50 = 200.
            tier[1].BtnClick();
            Assert.True(_viewManager.EarnCurrencyPanelView.gameObject.activeSelf);
            Assert.Equal("50", _viewManager.EarnCurrencyPanelView.TextAmount.text);
            Assert.Equal(200, Scalar("SELECT user_gem FROM user_data"));

            tier[2].BtnClick();
            Assert.Equal("icon_coin_0", _viewManager.EarnCurrencyPanelView.ImageCurrency.sprite.name);
            // Tier 2 adds 25K coins to map 1, giving 26000 there.
            Assert.Equal(26000, Scalar("SELECT user_coin FROM user_world_map WHERE world_map_id = 1"));

            // Claiming tiers again pays nothing: gems stay 200, there is one trader 12 row, and
            // five tiers are marked claimed (state 2).
            tier[1].BtnClick();
            tier[5].BtnClick();
            Assert.Equal(200, Scalar("SELECT user_gem FROM user_data"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM user_trader WHERE trader_id = 12"));
            Assert.Equal(5, Scalar("SELECT COUNT(*) FROM user_facebook_invite WHERE state = 2"));
            Assert.True(tier[1].ImageCollectedMask.gameObject.activeSelf);
            Assert.False(tier[1].BtnClaim.activeSelf);
        }

        [Fact]
        public void InviteLogsInFirstAndTracksOnlyASentInvite()
        {
            OpenInviteScreen(0, false);

            // A failed login sends no invite and logs no event, and the panel stays open.
            FacebookSdk.LoginSucceeds = false;
            _panel.OnBtnInviteClick();
            Assert.Empty(FacebookSdk.AppRequests);
            Assert.Empty(AppsFlyerSdk.Events);
            Assert.True(_panel.gameObject.activeSelf);

            FacebookSdk.LoginSucceeds = true;
            _panel.OnBtnInviteClick();
            Assert.True(SC.Resolve<IFacebookService>().IsLoggedIn);
            // After login, one request is sent with title and message joined by ": ", and one
            // facebook_invite event is logged.
            Assert.Equal(new[] { "Come trade with me!: Come trade with me!" }, FacebookSdk.AppRequests);
            Assert.Equal(new[] { "facebook_invite" }, AppsFlyerSdk.Events);
            Assert.True(_viewManager.BgOverlay.activeSelf);
        }

        [Fact]
        public void CloseHidesThePanelAndRefreshesTheHudButton()
        {
            OpenInviteScreen(0);
            _panel.OnCloseButtonClick();
            Assert.False(_panel.gameObject.activeSelf);
            // With nothing to claim, the HUD badge is cleared on close.
            Assert.False(_viewManager.HUDView.FBInviteBadge.activeSelf);

            FacebookSdk.FriendsJoined = 1;
            // A check after one friend joined makes tier 1 claimable, so the next close shows the
            // badge.
            SC.Resolve<IFacebookService>().CheckInviteSuccess(null);
            _panel.Show(true);
            _panel.OnCloseButtonClick();
            Assert.True(_viewManager.HUDView.FBInviteBadge.activeSelf);
        }

        [Fact]
        public void StoreCardShowsTheProductAndBuysOnlyOnce()
        {
            Game.NewDevice();
            Game.Launch();
            UserService userService = SC.Resolve<UserService>();
            IAPService iapService = SC.Resolve<IAPService>();
            StorePackageElementView card = Game.View<StorePackageElementView>(Game.Scene());

            card.Init(userService.GetStoreProduct("bundle_starter"));
            Assert.Equal(new[] { "Starter Pack", "500", "2000", "5", "$4.99 USD" }, new[] { card.NameText.text, card.GemText.text, card.LearningText.text, card.TokenText.text, card.CostText.text });

            card.OnBuyButtonClick();
            // The second click while a purchase is open starts no new one.
            card.OnBuyButtonClick();
            Assert.Equal(1, BillingStore.PendingCount);
            // Unpaid answers end the purchase with no reward: IsPurchasing is false and gems stay
            // 100.
            BillingStore.DeliverAnswers();
            Assert.False(iapService.IsPurchasing);
            Assert.Equal(100, Scalar("SELECT user_gem FROM user_data"));

            // After a paid purchase: 100 + 500 gems = 600, 5 tokens and 2000 learning on map 1.
            BillingStore.PayNextPurchase();
            card.OnBuyButtonClick();
            BillingStore.DeliverAnswers();
            Assert.Equal(600, Scalar("SELECT user_gem FROM user_data"));
            Assert.Equal(5, Scalar("SELECT user_token FROM user_data"));
            Assert.Equal(2000, Scalar("SELECT user_learning FROM user_world_map WHERE world_map_id = 1"));

            card.Init(userService.GetStoreProduct("bundle_study"));
            card.OnBuyButtonClick();
            // Buying bundle_study leaves no purchase pending.
            Assert.Equal(0, BillingStore.PendingCount);
        }

        [Fact]
        public void WhatsNewShowsTheLowestIapEventOrStaysHidden()
        {
            Game.NewDevice();
            Game.Launch();
            string server = Path.Combine(Application.persistentDataPath, "server");
            Directory.CreateDirectory(server);
            // Writes a single non-IAP event, id 4, into an events.json file in the folder used as
            // ServerUrl.
            File.WriteAllText(Path.Combine(server, "events.json"), "{\"Events\":[{\"EventId\":4,\"Iap\":false,\"StartTime\":0,\"EndTime\":4102444800}]}");
            ApplicationDetails.CurrentDetails.ServerUrl = server;
            WhatsNewEventElementView card = Game.View<WhatsNewEventElementView>(Game.Scene());
            card.Init();
            // The card stays hidden on this Init and is only shown after the next launch.
            Assert.False(card.gameObject.activeSelf);

            Game.Launch();
            card.DescriptionText.rectTransform.anchoredPosition = new Vector2(0, -150);
            card.DescriptionText.rectTransform.sizeDelta = new Vector2(300, 80);
            card.Init();
            Assert.True(card.gameObject.activeSelf);
            Assert.Equal("The Detective Event", card.TitleText.text);
            Assert.Equal("Solve the case and win the detective trader.", card.DescriptionText.text);
            Assert.Equal("Textures/WhatsNew/whatsnew_sherlock_170223", card.Image.sprite.name);
            Assert.Equal(250f, card.LayoutElement.minHeight);
        }

        [Fact]
        public void FacebookLoadsTheSaveBackAndRanksByScore()
        {
            Game.NewDevice();
            Game.Launch();
            IFacebookService facebook = SC.Resolve<IFacebookService>();
            bool saved = true;
            // Saving before login calls back false.
            facebook.FBSave("{}", (ok, time) => saved = ok);
            Assert.False(saved);

            facebook.Login(null);
            long savedAt = 0, loadedAt = -1;
            Dictionary<string, object> loaded = null;
            facebook.FBSave("{\"coin\":5}", (ok, time) => savedAt = time);
            facebook.FBGetSave((ok, time, data) => { loadedAt = time; loaded = data; });
            // The loaded save carries the time the save reported and the stored JSON under "data".
            Assert.Equal(savedAt, loadedAt);
            Assert.Equal("{\"coin\":5}", loaded["data"]);

            FacebookSdk.SetScore(7, "ann", 300);
            FacebookSdk.SetScore(7, "bob", 100);
            FacebookSdk.SetScore(7, "cat", 50);
            // Scores 300, 200 (the player), 100 and 50 put the player at rank 2.
            facebook.SubmitScore(200, 7, null);
            List<FacebookService.FBRankInfo> top = null, around = null;
            int rank = 0;
            facebook.GetRank(7, 1, 2, 1, (ok, t, a, r) => { top = t; around = a; rank = r; });
            Assert.Equal(new[] { "ann", FacebookSdk.PlayerName }, top.Select(r => r.Name));
            Assert.Equal(new[] { 1, 2, 3 }, around.Select(r => r.Rank));
            Assert.Equal(2, rank);

            facebook.CheckInviteSuccess(null);
            // The first check while logged in counts 0. The count is 4 after the next one, and
            // stays 4 after logout even with 9 joined.
            Assert.Equal(0, facebook.AcceptedInviteCount);
            FacebookSdk.FriendsJoined = 4;
            facebook.CheckInviteSuccess(null);
            facebook.Logout(null);
            FacebookSdk.FriendsJoined = 9;
            facebook.CheckInviteSuccess(null);
            Assert.Equal(4, facebook.AcceptedInviteCount);
            facebook.ResetInviteData();
            // ResetInviteData clears the count to 0.
            Assert.Equal(0, facebook.AcceptedInviteCount);
        }
    }
}
