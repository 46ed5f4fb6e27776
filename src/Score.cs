/*
 * A running score shown on a UILabel. It grows by one per second until gameover is set, and
 * getScore(add) adds bonus points.
 */
using UnityEngine;

public class Score : MonoBehaviour
{

    UILabel score_txt;
    public static Score _me;
    float score = 0;
    public int good;
    public int perfect;
    public bool gameover=false;
    void Awake()
    {
        _me = this;
        score_txt = GetComponent<UILabel>();
    }
    void Start()
    {
        score_txt.text = "0";
    }

    void Update()
    {
        if (!gameover) {
            getScore(1*Time.deltaTime);
        }
       
    }

    public void getScore(float add)
    {
        score += add;
        // The "F" format shows a fixed-point number, redrawn after every addition.
        score_txt.text = string.Format("{0:F}", score);
    }
    public float getScore() {
        return score;
    }
}
