using UnityEngine;

namespace IXNETEC.Views
{
    public class HUDView : BaseView
    {
        public GameObject FBInviteBadge;

        /// <summary>
        /// The invite button shows its badge while a reward tier can be claimed.
        /// </summary>
        public void UpdateFBInviteButton()
        {
            FBInviteBadge.SetActive(UserService.GetClaimableInviteCount(FacebookService.AcceptedInviteCount) > 0);
        }
    }
}
