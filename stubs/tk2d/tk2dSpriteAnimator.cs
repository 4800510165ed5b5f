// Stand-in for 2D Toolkit's sprite animator: plays a clip for its frames at its rate, once, then
// calls AnimationCompleted as it stands at that moment.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
	public string name;
	public int frameCount;
	public float fps;

	public tk2dSpriteAnimationClip(string name, int frameCount, float fps)
	{
		this.name = name;
		this.frameCount = frameCount;
		this.fps = fps;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	// The first clip is the default one.
	public readonly List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public tk2dSpriteAnimationClip Playing { get; private set; }
	float clipTime;

	public void Play()
	{
		Play(clips[0].name);
	}

	public void Play(string name)
	{
		tk2dSpriteAnimationClip clip = clips.Find(c => c.name == name);
		if (clip == null)
		{
			Engine.Print("warning: no clip " + name + " on " + this.name);
			return;
		}
		Playing = clip;
		clipTime = 0f;
	}

	void Update()
	{
		if (Playing == null) return;
		clipTime += Time.deltaTime;
		if (clipTime < Playing.frameCount / Playing.fps) return;
		tk2dSpriteAnimationClip done = Playing;
		Playing = null;
		if (AnimationCompleted != null) AnimationCompleted(this, done);
	}
}
