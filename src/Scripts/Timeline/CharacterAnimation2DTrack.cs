/*
 * Declares a Timeline track type with no members of its own; its attributes restrict its clips to
 * CharacterAnimation2DShot and its binding to Char.
 */
using System;


using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;

namespace AC
{
	/// <summary>
	/// TrackColor takes red, green and blue values from 0 to 1, which tint this track in the
	/// Timeline editor.
	/// </summary>
	[UnityEngine.Timeline.TrackClipType(typeof(CharacterAnimation2DShot))]
	[UnityEngine.Timeline.TrackBindingType(typeof(Char))]
	[UnityEngine.Timeline.TrackColor(0.2f, 0.6f, 0.9f)]
	public class CharacterAnimation2DTrack : TrackAsset
	{
	}

}
