/*
 * Thank-you panel that closes on any of its buttons and then runs the optional callback given to
 * Init. The feedback button also opens the URL from CommonUIFunction.GetFeedbackText after
 * closing.
 */
using UnityEngine;
using UnityEngine.UI;
using IXNETEC.Services;
using PlatformSupport.Linq;
using Melsatra;

namespace IXNETEC.Views {
    public class ThankForRatingPanelView : BasePanelView {
        System.Action _cb;

        public void Init(System.Action cb = null) {
            _cb = cb;
            UpdateTranslateText();
        }

        public void OnBtnOKClick() {
            SoundManager.PlayButtonGeneral();

            Close(true);

            // Init may leave the callback null.
            if (_cb != null) {
                _cb();
            }
        }

        public void OnBtnCloseClick() {
            OnBtnOKClick();
        }

        public void OnBtnSendFeedbackClick() {
            OnBtnOKClick();
            Application.OpenURL(CommonUIFunction.GetFeedbackText());
        }
    }
}
