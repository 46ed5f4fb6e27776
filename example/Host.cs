// The host's part of what Unity's editor would hold: a button's wired click, and the animation
// clips whose events the scripts expect.
using System;
using UnityEngine;

/// <summary>An NGUI button's onClick, wired by the scene to the method that it calls.</summary>
public class Button : MonoBehaviour
{
    public Action onClick;
    void OnClick() => onClick();
}

/// <summary>
/// An animation clip: when its Animator bool is set, it sends its first event at once and its last
/// one length seconds later, to the receiver.
/// </summary>
public class ClipEvents : MonoBehaviour
{
    public string flag, first, last;
    public float length = 2;
    public MonoBehaviour receiver;
    float played = -1;

    void Update()
    {
        if (played < 0)
        {
            if (!GetComponent<Animator>().GetBool(flag)) return;
            played = 0;
            Engine.Send(receiver, first);
        }
        played += Time.deltaTime;
        if (played >= length)
        {
            played = -1;
            Engine.Send(receiver, last);
        }
    }
}
