using System;
using UnityEngine;
using UnityEngine.Audio;

#if UNITY_EDITOR
using UnityEditor;
#endif

// ReSharper disable CheckNamespace

public enum AudioChannelType
{
	Default = 0,
	Music = 1,
	Ambience = 2,
}

namespace ClockStone
{
    public enum AudioSubItemType
    {
        Clip,
        Item
    }

    public enum AudioPickSubItemMode
    {
        Disabled,

        /// <summary>
        /// Randomly picks an item amongst the sub items and repeatedly calls PlayAudioCue
        /// with this sub item.
        /// </summary>
        Random,

        RandomNotSameTwice,

        Sequence,

        SequenceWithRandomStart,

        AllSimultaneously,

        /// <summary>
        /// Selects 2 randomly chosen sub items simultaneously.
        /// </summary>
        TwoSimultaneously,

        StartLoopSequenceWithFirst,

        /// <summary>
        /// Plays only the Odd or only the Even clips in the stored order.
        /// </summary>
        RandomNotSameTwiceOddsEvens,
    }
}
