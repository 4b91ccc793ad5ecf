using UnityEngine;
using UnityEngine.UI;

namespace IXNETEC.Views
{
    public static class CommonUIFunction
    {
        /// <summary>
        /// Places a trader's head image at the given height in its frame.
        /// </summary>
        public static void AdjustTraderHeadImage(Image image, float offsetY)
        {
            image.rectTransform.anchoredPosition = new Vector2(image.rectTransform.anchoredPosition.x, offsetY);
        }

        public static void AdjustTraderBodyImage(Image image, float offsetY)
        {
            image.rectTransform.anchoredPosition = new Vector2(image.rectTransform.anchoredPosition.x, offsetY);
        }

        /// <summary>
        /// The address that sending feedback opens, from the settings.
        /// </summary>
        public static string GetFeedbackText()
        {
            return IXNETECApplicationDetails.CurrentDetails.FeedbackUrl;
        }
    }
}
