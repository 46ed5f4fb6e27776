using UnityEngine;

/// <summary>
/// One row of the battle results list.
/// </summary>
public class battleScoreOne : MonoBehaviour {
	public UILabel Rank;
	public UILabel SCORE;
	public UILabel COMBE;
	public UILabel ID;
	public UILabel HURT;
	public GameObject isyou;
}
