// Stand-in for LeanTween, the tweening library, which no registry serves: a small working replacement
// with only what the scripts call. Every step of the player loop advances each tween by Time.deltaTime,
// hands the eased value to its update callback, and calls its completion callback once at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInQuad,
	easeOutBounce
}

public class LTDescr
{
	internal GameObject gameObject;
	internal Action<float> onUpdate;
	internal float from, to, time, passed;
	LeanTweenType ease;
	Action onComplete;

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	/// <summary>
	/// Returns true once the tween has ended.
	/// </summary>
	internal bool Advance(float dt)
	{
		passed += dt;
		float t = time > 0 ? Mathf.Clamp01(passed / time) : 1;
		onUpdate(from + (to - from) * Ease(t));
		if (t < 1)
			return false;
		if (onComplete != null)
			onComplete();
		return true;
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeInQuad:
				return t * t;
			case LeanTweenType.easeOutBounce:
				// Four falling arcs, each lower than the one before, the last landing at 1.
				if (t < 1 / 2.75f)
					return 7.5625f * t * t;
				if (t < 2 / 2.75f)
					return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f)
					return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default:
				return t;
		}
	}
}

public static class LeanTween
{
	internal static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
	{
		LTDescr tween = new LTDescr { gameObject = gameObject, onUpdate = callOnUpdate, from = from, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	/// <summary>
	/// Called by the player loop once a step; a tween whose object is destroyed stops.
	/// </summary>
	public static void update()
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			if (tween.gameObject.destroyed || tween.Advance(Time.deltaTime))
				tweens.Remove(tween);
		}
	}
}
