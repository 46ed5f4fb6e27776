using UnityEngine;

/// <summary>
/// Counters of one run, for the achievements.
/// </summary>
public class achieveCountManager : MonoBehaviour {
	public static achieveCountManager _me;
	public int DamageforBoss;
	public int RebornTime;

	void Awake () {
		_me = this;
	}
}
