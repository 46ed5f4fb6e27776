/*
 * Cycles a UISprite through every sprite in its atlas, in atlas order, advancing one step per
 * m_TickTime while playback is on. Playback follows this object's own UIToggle at Start through
 * PlayOrNor, and follows otherToggle whenever TogglePlayorNot is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SequenceFrame : MonoBehaviour {
	private float m_AllTime;
	private List<UISpriteData> m_SpriteDatas;
	private String[] mStrSpriteName;
	private UInt32 SpritePos;
	private UISprite mSpriteScript;
	public float m_TickTime = 0.1f;
    float timer = 0;
    bool isSelect = false;
    public UIToggle otherToggle;
	void Start(){
		m_SpriteDatas = transform.GetComponent<UISprite> ().atlas.spriteList;
		mSpriteScript = transform.GetComponent<UISprite> ();
		mStrSpriteName = new String[m_SpriteDatas.Count];
		for(int Count= 0;Count != m_SpriteDatas.Count;Count++){
			mStrSpriteName [Count] = m_SpriteDatas [Count].name;
		}
        PlayOrNor();
	}
	void Update(){
        if (isSelect)
        {
            // The timer only grows in the else branch. Each step therefore takes the frames needed
            // to pass m_TickTime plus the frame that advances.
            if (timer > m_TickTime)
            {
                SpritePos++;
                // After the last sprite, playback wraps to the first.
                if (SpritePos >= m_SpriteDatas.Count)
                {
                    SpritePos = 0;
                }
                mSpriteScript.spriteName = mStrSpriteName[SpritePos];
                timer = 0;
            }
            else
            {
                timer += Time.deltaTime;
            }
        }
	}

    public void PlayOrNor()
    {
        try {
            // Without a UIToggle the access throws and the catch leaves isSelect as it was, which
            // is false on first use.
            if (GetComponent<UIToggle>().value)
            {
                isSelect = true;
            }
            else
            {
                isSelect = false;
            }
        }
        catch
        {

        }
    }

    public void TogglePlayorNot()
    {
        if (otherToggle.value)
        {
            isSelect = true;
        }
        else
        {
            isSelect = false;
        }
    }
}
