// Plays Unity's part for the game and no more: it creates the scene's objects, wakes the start,
// then opens each screen and taps its buttons once, printing what each screen shows and what the
// services answered. Its one optional argument is the folder that stands for
// Application.persistentDataPath; a second run on the same folder continues that save.
using System;
using System.IO;
using System.Reflection;
using AppsFlyerStandIn;
using BillingStandIn;
using FacebookStandIn;
using IXNETEC;
using IXNETEC.Business;
using IXNETEC.Services;
using IXNETEC.Views;
using Melsatra;
using Melsatra.SocialService;
using SA.Android.App;
using SA.Android.Content;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            // Set before anything is created, because adding GameStart runs its Awake at once and
            // the save opened there lives in this folder. A relative argument resolves against the
            // working directory, so "save" run from /tmp gives /tmp/save.
            Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
            Console.WriteLine("save folder: " + Application.persistentDataPath);

            // What the Play console and other players hold.
            GooglePlayManager.Instance.AddLeaderBoard("board_net_worth").SetScore("rival", 5000000);
            // Added as revealed, so an unlock while signed in can move it to unlocked; an id never
            // added here is only recorded.
            GooglePlayManager.Instance.AddAchievement("achievement_first_trader", GPAchievementState.STATE_REVEALED);

            // The scene: the start, the view manager with the panels it holds, and the invite panel.
            new GameObject("GameStart").AddComponent<GameStart>();
            // AddComponent fills the ViewManager's unset public view fields with blank panels that
            // start active, so the three below already exist and must be hidden by hand.
            ViewManager viewManager = new GameObject("ViewManager").AddComponent<ViewManager>();
            // Hidden now, so that after the claim an active overlay or panel can only mean the
            // claim opened it.
            viewManager.EarnTraderOverlayView.gameObject.SetActive(false);
            viewManager.EarnCurrencyPanelView.gameObject.SetActive(false);
            viewManager.TraderMenuPanelView.gameObject.SetActive(false);
            FBInviteFriendPanelView invitePanel = Create<FBInviteFriendPanelView>(viewManager, "FBInviteFriendPanel");
            // The blank prefab the fill gave carries no FBInviteFriendElementView, so it is
            // replaced by one that has the component the grid's tiers are looked up by.
            invitePanel.FBInviteFriendElementPrefab = new GameObject("FBInviteFriendElement");
            invitePanel.FBInviteFriendElementPrefab.AddComponent<FBInviteFriendElementView>();
            // GameStart's Awake registered it when GameStart was added above.
            UserService userService = SC.Resolve<UserService>();

            // Invite screen: the player logged in earlier, and six invited friends have joined.
            Console.WriteLine("\n== Invite screen");
            FacebookSdk.FriendsJoined = 6;
            SC.Resolve<Melsatra.SocialPlatformService.IFacebookService>().Login(null);
            invitePanel.Init();
            Print("invite panel", invitePanel);
            // The stub's GetComponentsInChildren returns the grid's own component first, then its
            // descendants depth-first, so tiers print in child order, hidden ones included.
            foreach (FBInviteFriendElementView element in invitePanel.GridLayout.transform.GetComponentsInChildren<FBInviteFriendElementView>())
                Print("tier " + element.InviteAmount + " (" + element.UserFacebookInvite.FacebookInvite.RewardType + ")", element);
            // The first tier whose claim button is active, or null when none is; null leads to the
            // message below instead of a claim.
            FBInviteFriendElementView claimable = Array.Find(invitePanel.GridLayout.transform.GetComponentsInChildren<FBInviteFriendElementView>(), e => e.BtnClaim.activeSelf);
            if (claimable == null) {
                Console.WriteLine("no tier left to claim");
            } else {
                Console.WriteLine("claim tier " + claimable.InviteAmount);
                claimable.BtnClick();
                Print("claimed tier", claimable);
                if (viewManager.EarnTraderOverlayView.gameObject.activeSelf)
                    Print("earn trader overlay", viewManager.EarnTraderOverlayView);
                if (viewManager.EarnCurrencyPanelView.gameObject.activeSelf)
                    Print("earn currency panel", viewManager.EarnCurrencyPanelView);
            }
            // Sends the invite; the next line shows how many app requests the Facebook side
            // recorded and which AppsFlyer events were logged.
            invitePanel.OnBtnInviteClick();
            Console.WriteLine("app requests sent: " + FacebookSdk.AppRequests.Count + ", AppsFlyer events: " + string.Join(", ", AppsFlyerSdk.Events));
            invitePanel.OnCloseButtonClick();
            Print("invite panel", invitePanel);
            Print("HUD", viewManager.HUDView);

            // Store card: show and buy; the billing stand-in answers unpaid.
            Console.WriteLine("\n== Store card");
            StorePackageElementView storeCard = Create<StorePackageElementView>(viewManager, "StorePackageElement");
            // The card is filled from the bundle_starter product as UserService returns it from
            // the save.
            storeCard.Init(userService.GetStoreProduct("bundle_starter"));
            Print("store card", storeCard);
            IAPService iapService = SC.Resolve<IAPService>();
            // Clicked twice before the store answers; the counts printed next show what the second
            // click added while the first purchase was still waiting.
            storeCard.OnBuyButtonClick();
            storeCard.OnBuyButtonClick();
            Console.WriteLine("purchases waiting: " + BillingStore.PendingCount + ", purchasing: " + iapService.IsPurchasing);
            // Every waiting purchase is answered unpaid, so the IsPurchasing value printed after
            // it shows whether the service leaves the purchasing state on a failed payment.
            BillingStore.DeliverAnswers();
            Console.WriteLine("store answered unpaid; purchasing: " + iapService.IsPurchasing);

            // What's-new card.
            Console.WriteLine("\n== What's new");
            WhatsNewEventElementView whatsNew = Create<WhatsNewEventElementView>(viewManager, "WhatsNewEventElement");
            whatsNew.Init();
            Print("what's-new event card", whatsNew);

            // Thank-for-rating and a yes/no alert.
            Console.WriteLine("\n== Thank for rating");
            ThankForRatingPanelView ratingPanel = Create<ThankForRatingPanelView>(viewManager, "ThankForRatingPanel");
            ratingPanel.Init(() => Console.WriteLine("rating panel called back"));
            ratingPanel.OnBtnSendFeedbackClick();
            Print("thank-for-rating panel", ratingPanel);

            Console.WriteLine("\n== Yes/No alert");
            YesNoAlertPanelView alert = Create<YesNoAlertPanelView>(viewManager, "YesNoAlertPanel");
            // The callback prints yes or no from its flag; only the yes button is pressed below.
            alert.Init("Sell all your stock?", "Yes", "No", (bool yes) => Console.WriteLine("alert answered: " + (yes ? "yes" : "no")));
            Print("yes/no alert", alert);
            alert.OnBtnYesClick();
            Print("yes/no alert", alert);

            // Google Play: sign in, submit a score, share.
            Console.WriteLine("\n== Google Play");
            ISocialService socialService = SC.Resolve<ISocialService>();
            socialService.SignIn((bool success) => Console.WriteLine("signed in: " + success));
            // On the stub board the player's 7,500,000 stands above the rival's 5,000,000, so the
            // board's rank for the player is 1: one plus the count of higher scores.
            socialService.SubmitScore("board_net_worth", 7500000, (bool success, int rank) => Console.WriteLine("score submitted: " + success + ", rank " + rank));
            socialService.ShareMedia("I am a trading tycoon!", null);
            Console.WriteLine("shared: " + string.Join(" | ", AndroidSocialGate.Shares));
        }

        static T Create<T>(ViewManager viewManager, string name) where T : Component
        {
            T view = new GameObject(name).AddComponent<T>();
            view.transform.SetParent(viewManager.transform, false);
            return view;
        }

        /// <summary>
        /// What a view shows: its texts, its images' sprites and which of its parts are active.
        /// </summary>
        static void Print(string title, Component view)
        {
            Console.WriteLine(title + (view.gameObject.activeSelf ? "" : " (hidden)"));
            // Only public instance fields are read; properties and private fields never appear in
            // the output.
            foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                object value = field.GetValue(view);
                string shown;
                if (value is Text) {
                    shown = "\"" + ((Text)value).text + "\"";
                } else if (value is Image) {
                    Image image = (Image)value;
                    // An image without a sprite reports whether its object is active; with one it
                    // reports the sprite's name, which from the stub atlas is the name that was
                    // asked for.
                    shown = image.sprite == null ? (image.gameObject.activeSelf ? "active" : "inactive") : "sprite " + image.sprite.name;
                    // The fill is added only below 1: 0.5 prints as ", filled 0.5" and 0.333 as ",
                    // filled 0.33".
                    shown += image.fillAmount < 1f ? ", filled " + image.fillAmount.ToString("0.##") : "";
                } else if (value is GameObject) {
                    shown = ((GameObject)value).activeSelf ? "active" : "inactive";
                } else {
                    continue;
                }
                Console.WriteLine("  " + field.Name + ": " + shown);
            }
        }
    }
}
