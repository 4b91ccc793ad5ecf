/*
 * Yes/no alert panel. Init sets the message and button labels and stores a callback. Either button
 * plays the click sound, closes the panel and passes true or false to that callback.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using IXNETEC.Services;
using PlatformSupport.Linq;
using Melsatra;

namespace IXNETEC.Views {
    public class YesNoAlertPanelView : BasePanelView {
        #region UI variables
        public Text AlertText;
        public Text YesText;
        public Text NoText;
        #endregion

        private System.Action<bool> _cb;

        public void Init(string alertText, string yesText, string noText, System.Action<bool> cb) {
            AlertText.text = alertText;
            YesText.text = yesText;
            NoText.text = noText;
            _cb = cb;
        }

        public void OnBtnYesClick() {
            OnBtnClick(true);
        }

        public void OnBtnNoClick() {
            OnBtnClick(false);
        }

        public void OnBtnClick(bool yes) {
            SoundManager.PlayButtonGeneral();
            
            Close(true);

            if (_cb != null) {
                // The field is cleared before the call, so a repeated or re-entrant click cannot
                // invoke the same callback twice.
                System.Action<bool> cb = _cb;
                _cb = null;
                cb(yes);
            }
        }
    }
}
