// Stand-in for ClockStone's audio toolkit (outside code): plays a sound by its id, here by
// writing a line, as the host has no speakers.
using System;

namespace ClockStone
{
    public static class AudioController
    {
        public static void Play(string audioID)
        {
            Console.WriteLine("sound: " + audioID);
        }
    }
}
