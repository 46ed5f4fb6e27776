using UnityEngine;

/// <summary>
/// Builds the results list, one row per finalList entry, highest score first and ranked from 1.
/// </summary>
public class ShowBattleScore : MonoBehaviour {

    public GameObject oneScore;
    int rank = 1;
    GameObject[] finalList = new GameObject[3];
    float[] finalScore = new float[3];
    void Start () {
        KWRanking();
        foreach (GameObject one in finalList)
        {
            GameObject ONScore = Instantiate(this.oneScore, transform.position, transform.rotation) as GameObject;
            ONScore.GetComponent<battleScoreOne>().Rank.text = string.Concat(rank, string.Empty);
            // Entries without an AI component throw here and fall into the player branch below.
            try
            {
                ONScore.GetComponent<battleScoreOne>().isyou.SetActive(false);
                ONScore.GetComponent<battleScoreOne>().SCORE.text = string.Concat(one.GetComponent<AI>().score, string.Empty);
                ONScore.GetComponent<battleScoreOne>().COMBE.text = string.Concat(one.GetComponent<AI>().combe, string.Empty);
                ONScore.GetComponent<battleScoreOne>().ID.text = string.Concat(one.GetComponent<AI>().AID, string.Empty);
            }
            catch
            {
                ONScore.GetComponent<battleScoreOne>().isyou.SetActive(true);
                ONScore.GetComponent<battleScoreOne>().SCORE.text = string.Format("{0:F}", Score._me.getScore()) + string.Empty;
                ONScore.GetComponent<battleScoreOne>().COMBE.text = string.Concat(one.GetComponent<playerCtrl>().combeMax,string.Empty);
                ONScore.GetComponent<battleScoreOne>().ID.text = PlayerPrefs.GetString("userid");
            }
            ONScore.GetComponent<battleScoreOne>().HURT.text = string.Concat(one.GetComponent<itemUes>().hurt, string.Empty);
            ONScore.transform.parent = transform;
            ONScore.transform.localScale = new Vector3(1, 1, 1);
            rank++;
        }
        GetComponent<UIGrid>().enabled = true;
      
    }

    /// <summary>
    /// Slot is 2 minus how many scores an entry beats: with 5, 9 and 7, the 9 beats two and takes
    /// slot 0. Of equal scores, the earlier entry beats the later. The lists hold exactly three entries.
    /// </summary>
    void KWRanking() {
        for (int i = 0; i < UICtrl._me.playerlist.Count; i++)
        {
            try
            {
                // Rivals report their own score; the player lacks AI, throws, and takes Score's
                // total.
                finalScore[i] = UICtrl._me.playerlist[i].GetComponent<AI>().score;
            }
            catch
            {
                finalScore[i] = Score._me.getScore();
            }
        }

        for (int j = 0; j < finalScore.Length; j++)
        {
            int numx = 0;
            for (int k = 0; k < finalScore.Length; k++)
            {
                if (finalScore[j] > finalScore[k] || (finalScore[j] == finalScore[k] && j < k))
                {
                    numx++;
                }
            }
            finalList[2-numx] = UICtrl._me.playerlist[j];
        }
    }
}
