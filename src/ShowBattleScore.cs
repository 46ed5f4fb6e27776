/*
 * Builds the end-of-match scoreboard. Ranking orders the entries of UICtrl._me.playerlist by score
 * into finalList. Start then instantiates one row per entry in that order, parents it here and
 * enables the UIGrid to lay out the rows.
 */
using UnityEngine;

public class ShowBattleScore : MonoBehaviour {

    public GameObject oneScore;
    int rank = 1;
    GameObject[] finalList = new GameObject[3];
    float[] finalScore = new float[3];
    void Start () {
        Ranking();
        foreach (GameObject one in finalList)
        {
            GameObject row = Instantiate(this.oneScore, transform.position, transform.rotation);
            row.GetComponent<battleScoreOne>().Rank.text = rank + "";
            try
            {
                row.GetComponent<battleScoreOne>().isyou.SetActive(false);
                row.GetComponent<battleScoreOne>().SCORE.text = one.GetComponent<AI>().score + "";
                row.GetComponent<battleScoreOne>().COMBE.text = one.GetComponent<AI>().combe + "";
                row.GetComponent<battleScoreOne>().ID.text = one.GetComponent<AI>().AID + "";
            }
            catch
            {
                row.GetComponent<battleScoreOne>().isyou.SetActive(true);
                row.GetComponent<battleScoreOne>().SCORE.text = string.Format("{0:F}", Score._me.getScore());
                row.GetComponent<battleScoreOne>().COMBE.text = one.GetComponent<playerCtrl>().combeMax + "";
                row.GetComponent<battleScoreOne>().ID.text = PlayerPrefs.GetString("userid");
            }
            // This runs for both kinds of entry, so every entry needs an itemUes component.
            row.GetComponent<battleScoreOne>().HURT.text = one.GetComponent<itemUes>().hurt + "";
            row.transform.parent = transform;
            row.transform.localScale = Vector3.one;
            // Ranking fills finalList best first, so rank 1 goes to the highest score.
            rank++;
        }
        GetComponent<UIGrid>().enabled = true;
      
    }

    /// <summary>
    /// Slot is 2 minus how many scores an entry beats: with 5, 9 and 7, the 9 beats two and takes
    /// slot 0. Of equal scores, the earlier entry beats the later. The lists hold exactly three entries.
    /// </summary>
    void Ranking() {
        for (int i = 0; i < UICtrl._me.playerlist.Count; i++)
        {
            try
            {
                // An entry without an AI component falls to the catch and takes the local player's
                // score.
                finalScore[i] = UICtrl._me.playerlist[i].GetComponent<AI>().score;
            }
            catch
            {
                finalScore[i] = Score._me.getScore();
            }
        }

        for (int j = 0; j < finalScore.Length; j++)
        {
            int beaten = 0;
            for (int k = 0; k < finalScore.Length; k++)
            {
                if (finalScore[j] > finalScore[k] || (finalScore[j] == finalScore[k] && j < k))
                {
                    beaten++;
                }
            }
            // Example: scores 5, 9 and 7 beat 0, 2 and 1 others, giving slots 2, 0 and 1.
            finalList[2-beaten] = UICtrl._me.playerlist[j];
        }
    }
}
