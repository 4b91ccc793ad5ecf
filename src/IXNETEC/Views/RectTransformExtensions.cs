/*
 * Adds GetHeight to RectTransform, reading the height from sizeDelta's y.
 */
using UnityEngine;

namespace IXNETEC.Views
{
    public static class RectTransformExtensions
    {
        public static float GetHeight(this RectTransform rectTransform)
        {
            return rectTransform.sizeDelta.y;
        }
    }
}
