// Stand-in for NGUI, the UI toolkit: widgets (UIRect, UIWidget, UIBasicSprite, UI2DSprite,
// UILabel), tweens (TweenAlpha, TweenColor, TweenPosition) and UICamera. Nothing is drawn here:
// widgets keep their colour, text, sprite and anchors for the host to print. A tween runs its
// duration on the engine's clock, then calls what the scene wired to onFinished.
using UnityEngine;
using UnityEngine.Events;

public class UIRect : MonoBehaviour
{
	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

	[System.Serializable]
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint topAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	/// <summary>The anchors last applied; with no screen there is no rect to lay out.</summary>
	public int appliedTop, appliedBottom;

	public void UpdateAnchors()
	{
		appliedTop = topAnchor.absolute;
		appliedBottom = bottomAnchor.absolute;
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
}

public class UIBasicSprite : UIWidget { }

public class UI2DSprite : UIBasicSprite
{
	public Sprite sprite2D;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UICamera : MonoBehaviour
{
	public static Camera mainCamera { get { return Camera.main; } }
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public UnityEvent onFinished = new UnityEvent();
	float factor;
	int direction = 1;

	protected UITweener() { enabled = false; }

	/// <summary>Where the tween stands, 0 (from) to 1 (to).</summary>
	public float tweenFactor { get { return factor; } set { factor = Mathf.Clamp01(value); OnUpdate(factor); } }

	public void PlayForward() { Play(1); }
	public void PlayReverse() { Play(-1); }

	void Play(int dir)
	{
		direction = dir;
		enabled = true;
	}

	void Update()
	{
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / Mathf.Max(duration, 0.0001f));
		OnUpdate(factor);
		if ((direction > 0 && factor >= 1f) || (direction < 0 && factor <= 0f))
		{
			enabled = false;
			onFinished.Invoke();
		}
	}

	protected abstract void OnUpdate(float f);
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f, value = 1f;

	protected override void OnUpdate(float f)
	{
		value = from + (to - from) * f;
		var w = GetComponent<UIWidget>();
		if (w != null) { w.color = new Color(w.color.r, w.color.g, w.color.b, value); }
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white, value = Color.white;

	protected override void OnUpdate(float f)
	{
		value = Color.Lerp(from, to, f);
		var w = GetComponent<UIWidget>();
		if (w != null) { w.color = value; }
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}
