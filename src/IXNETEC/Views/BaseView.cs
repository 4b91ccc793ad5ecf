/*
 * Base class whose three properties hand every view the user service, the view manager and the
 * Facebook service, caching each after its first lookup; subclasses override the empty translation
 * hook to refresh their texts.
 */
using UnityEngine;
using IXNETEC.Services;
using Melsatra;
using Melsatra.SocialPlatformService;

namespace IXNETEC.Views
{
    /// <summary>
    /// The services every view reads, resolved through SC on first use.
    /// </summary>
    public class BaseView : MonoBehaviour
    {
        private UserService _userService;
        private ViewManager _viewManager;
        private IFacebookService _facebookService;

        public UserService UserService {
            get {
                // Only a non-null result is kept: if the lookup gives null, the next read looks up
                // again, so a read made before the service is registered does not fix a null for
                // good.
                if (_userService == null) {
                    _userService = SC.Resolve<UserService>();
                }
                return _userService;
            }
        }

        public ViewManager ViewManager {
            get {
                if (_viewManager == null) {
                    _viewManager = SC.Resolve<ViewManager>();
                }
                return _viewManager;
            }
        }

        public IFacebookService FacebookService {
            get {
                if (_facebookService == null) {
                    _facebookService = SC.Resolve<IFacebookService>();
                }
                return _facebookService;
            }
        }

        /// <summary>
        /// Views that show translated texts set them again here.
        /// </summary>
        public virtual void UpdateTranslateText()
        {
        }
    }
}
