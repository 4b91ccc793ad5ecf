/*
 * Renders one invite reward tier in the invite panel and reports claim clicks back to its owner.
 * Init stores the user's tier and a callback, shows one of the trader, skill or currency
 * containers according to the reward type, then sets the claim state and translated text.
 * UpdateClaimState can run again whenever the accepted invite count changes, and BtnClick passes
 * this element to the stored callback. Init must run before UpdateClaimState, which reads the
 * stored tier without a null check.
 */
using UnityEngine;
using UnityEngine.UI;
using IXNETEC.Business;

namespace IXNETEC.Views
{
    public class FBInviteFriendElementView : BaseElementView
    {
        public UnityEngine.UI.Image ImageBg;

        public GameObject CurrencyContainer;
        public Image ImageRewardCurrency;
        public Text TextRewardCurrency;

        public GameObject TraderContainer;
        public Image ImageTraderHead;
        public Image ImageTraderBody;
        public Text TextRank;

        public GameObject SkillContainer;
        public Image ImageSkillIcon;
        public Text TextSkillTime;

        public GameObject BtnClaim;
        public Image ImageCollectedMask;

        public Text TextCount;

        private UserFacebookInvite _userFacebookInvite;
        private System.Action<FBInviteFriendElementView> _claimCB;

        /// <summary>
        /// Returns 0 before Init has stored a tier.
        /// </summary>
        public int InviteAmount {
            get { return _userFacebookInvite != null ? _userFacebookInvite.InviteAmount : 0; }
        }

        /// <summary>
        /// False before Init; otherwise true only when the stored state equals InviteState.Claimed.
        /// </summary>
        public bool Claimed {
            get { return _userFacebookInvite != null ? _userFacebookInvite.State == (int)InviteState.Claimed : false; }
        }

        public UserFacebookInvite UserFacebookInvite
        {
            get { return _userFacebookInvite; }
        }

        public void Init(UserFacebookInvite ufi, int currentInvitedCount, System.Action<FBInviteFriendElementView> claimCB)
        {
            _userFacebookInvite = ufi;
            _claimCB = claimCB;

            // All three containers are hidden first so that exactly one is visible after the
            // reward-type branch below, even if Init runs again.
            CurrencyContainer.SetActive(false);
            TraderContainer.SetActive(false);
            SkillContainer.SetActive(false);

            TextCount.text = _userFacebookInvite.InviteAmount.ToString();

            if (_userFacebookInvite.FacebookInvite.RewardType == FacebookInviteRewardType.Trader) {
                TraderContainer.SetActive(true);
                // For trader rewards RewardAmount holds a trader id, cast to int for the lookup.
                UserTrader userTrader = UserService.GetUserTraderByTraderId((int)_userFacebookInvite.FacebookInvite.RewardAmount);
                TextRank.text = userTrader.Trader.TraderRank.ToString();
                // Tiers needing 10 or fewer invites get the first frame, larger ones the second:
                // tier 10 gets trader1, tier 15 trader2.
                if (ufi.InviteAmount <= 10) {
                    ImageBg.sprite = ViewManager.UIAtlas.GetSprite("invite_frame_reward_trader1");
                } else {
                    ImageBg.sprite = ViewManager.UIAtlas.GetSprite("invite_frame_reward_trader2");
                }
                ImageTraderHead.sprite = ViewManager.GetHeadSprite(userTrader.Trader);
                ImageTraderBody.sprite = ViewManager.GetBodySprite(userTrader.Trader);
                CommonUIFunction.AdjustTraderHeadImage(ImageTraderHead, 0f);
                CommonUIFunction.AdjustTraderBodyImage(ImageTraderBody, 0f);
            }
            else if (_userFacebookInvite.FacebookInvite.RewardType == FacebookInviteRewardType.MajorTrade) {
                SkillContainer.SetActive(true);
                // The skill icon comes from a fixed skill id, not from the tier.
                Skill skill = UserService.GetSkill(107);
                ImageSkillIcon.sprite = ViewManager.IconAtlas.GetSprite(skill.Icon);
                TextSkillTime.text = Converters.UnitTimerText(_userFacebookInvite.FacebookInvite.Duration, false, 1);
            } else
            {
                // Any type other than Trader or MajorTrade lands here; only Coin and Gem set an
                // icon and text colour.
                CurrencyContainer.SetActive(true);
                TextRewardCurrency.text = Converters.ShortenNumberText(_userFacebookInvite.FacebookInvite.RewardAmount);
                if (_userFacebookInvite.FacebookInvite.RewardType == FacebookInviteRewardType.Coin) {
                    ImageRewardCurrency.sprite = ViewManager.UIAtlas.GetSprite(UserService.GetCoinIconName(0));
                    TextRewardCurrency.color = new Color32(255, 241, 90, 255);
                } else if (_userFacebookInvite.FacebookInvite.RewardType == FacebookInviteRewardType.Gem) {
                    ImageRewardCurrency.sprite = ViewManager.UIAtlas.GetSprite(UserService.GetGemIconName(0));
                    TextRewardCurrency.color = new Color32(255, 123, 166, 255);
                }
            }

            UpdateClaimState(currentInvitedCount);
            UpdateTranslateText();
        }

        public void UpdateClaimState(int currentInvitedCount)
        {
            // The button shows only for an unclaimed tier whose threshold is reached: with
            // InviteAmount 5 it is hidden at 3 accepted invites and shown at 5 or more.
            BtnClaim.SetActive(_userFacebookInvite.State != (int)InviteState.Claimed && _userFacebookInvite.InviteAmount <= currentInvitedCount);
            // Claimed tiers show the collected mask.
            ImageCollectedMask.gameObject.SetActive(_userFacebookInvite.State == (int)InviteState.Claimed);

            // Coin tiers have their icon reassigned on every refresh, not only in Init.
            if (_userFacebookInvite.FacebookInvite.RewardType == FacebookInviteRewardType.Coin) {
                ImageRewardCurrency.sprite = ViewManager.UIAtlas.GetSprite(UserService.GetCoinIconName(0));
            }
        }

        public void BtnClick()
        {
            SoundManager.PlayButtonGeneral();

            // Without a callback the click only plays the sound.
            if(_claimCB != null) {
                _claimCB(this);
            }
        }
    }
}
