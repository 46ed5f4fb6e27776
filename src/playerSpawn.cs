using UnityEngine;

/// <summary>
/// Makes the user's runner through the AISpawn beside it, and keeps it inactive until the countdown
/// releases it.
/// </summary>
public class playerSpawn : MonoBehaviour {
	public static playerSpawn _me;
	public GameObject SelectPlayer;

	void Awake () {
		_me = this;
		GetComponent<AISpawn>().rebornPlayer();
		SelectPlayer.SetActive(false);
		playerList._me.players.Insert(0, SelectPlayer);
	}
}
