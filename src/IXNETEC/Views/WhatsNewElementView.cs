using UnityEngine.UI;

namespace IXNETEC.Views {
    /// <summary>
    /// A card of the what's-new panel.
    /// </summary>
    public abstract class WhatsNewElementView : BaseElementView {
        public Text TitleText;
        public Text DescriptionText;

        public abstract void Init();
    }
}
