/*
 * Plays the ButtonGeneral audio entry through ClockStone's AudioController.
 */
using ClockStone;

namespace IXNETEC.Views
{
    public static class SoundManager
    {
        public static void PlayButtonGeneral()
        {
            AudioController.Play("ButtonGeneral");
        }
    }
}
