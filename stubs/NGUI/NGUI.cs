// Stand-in for the NGUI user-interface kit (not NGUI's code): widgets kept as state, a grid that
// lays out its children, and tweens that run over their duration and stop.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public UIAtlas atlas;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UISpriteData
{
    public string name;
}

public class UIToggle : MonoBehaviour
{
    public bool value;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

/// <summary>Lays its children out in a column, cellHeight apart, each time it is enabled.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellHeight = 1;

    void OnEnable()
    {
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).localPosition = new Vector3(0, -i * cellHeight, 0);
    }
}

/// <summary>
/// Plays from its start toward its end (or back) over duration seconds of frame time, as NGUI tweens
/// ignore the time scale, then disables itself and sends callWhenFinished to eventReceiver.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    public MonoBehaviour eventReceiver;
    public string callWhenFinished;
    float factor;
    float direction = 1;

    public void Play(bool forward = true)
    {
        direction = forward ? 1 : -1;
        enabled = true;
    }
    public void PlayForward() => Play(true);
    public void PlayReverse() => Play(false);
    public void ResetToBeginning()
    {
        factor = direction > 0 ? 0 : 1;
        Sample(factor);
    }

    void Update()
    {
        factor = Mathf.Clamp01(duration > 0 ? factor + direction * Engine.step / duration : (direction > 0 ? 1 : 0));
        Sample(factor);
        if (factor == (direction > 0 ? 1 : 0))
        {
            enabled = false;
            if (eventReceiver != null) Engine.Send(eventReceiver, callWhenFinished);
        }
    }

    protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float f) => transform.localPosition = Vector3.Lerp(from, to, f);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float f) => transform.localScale = Vector3.Lerp(from, to, f);
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float f) => transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f));
}
