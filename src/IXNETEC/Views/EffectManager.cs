using UnityEngine;

namespace IXNETEC.Views
{
    /// <summary>
    /// Plays an effect by placing a copy of its prefab in the scene.
    /// </summary>
    public static class EffectManager
    {
        public static void MassiveCoinEffect()
        {
            Object.Instantiate(Resources.Load<GameObject>("Effects/MassiveCoinEffect"));
        }

        public static void MassiveGemEffect()
        {
            Object.Instantiate(Resources.Load<GameObject>("Effects/MassiveGemEffect"));
        }
    }
}
