// Replaces NGUI's tweens (UITweener, TweenPosition, TweenRotation, TweenScale, TweenColor): Begin adds
// or reuses the tween on the object and moves its value from the current one to the given one over
// the duration, in Update, then disables the tween; a duration of 0 applies the value at once.
// A tween placed on an object beforehand plays its from and to whenever it is enabled.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	private float factor;

	void Update ()
	{
		factor = duration > 0f ? Mathf.Clamp(factor + Time.deltaTime / duration, 0f, 1f) : 1f;
		sample(factor);
		if (factor >= 1f) {
			factor = 0f;
			enabled = false;
		}
	}

	protected abstract void sample (float f);

	protected static T begin<T> (GameObject go, float duration) where T : UITweener, new()
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.factor = 0f;
		tween.enabled = true;
		return tween;
	}

	protected void applyAtOnce ()
	{
		if (duration <= 0f) {
			sample(1f);
			enabled = false;
		}
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void sample (float f) { transform.localPosition = Vector3.Lerp(from, to, f); }

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.applyAtOnce();
		return tween;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void sample (float f) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f)); }

	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation tween = begin<TweenRotation>(go, duration);
		tween.from = go.transform.localRotation.eulerAngles;
		tween.to = rot.eulerAngles;
		tween.applyAtOnce();
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void sample (float f) { transform.localScale = Vector3.Lerp(from, to, f); }

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.applyAtOnce();
		return tween;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;

	protected override void sample (float f)
	{
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		if (sprite != null)
			sprite.color = Color.Lerp(from, to, f);
	}

	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor tween = begin<TweenColor>(go, duration);
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		tween.from = sprite != null ? sprite.color : color;
		tween.to = color;
		tween.applyAtOnce();
		return tween;
	}
}
