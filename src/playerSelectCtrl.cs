using UnityEngine;

/// <summary>
/// The character panel shows only the owned characters: ID 0 always, another when the product of
/// owned IDs is non-zero and divisible by it.
/// </summary>
public class playerSelectCtrl : MonoBehaviour {
	public static playerSelectCtrl _me;
	public GameStart[] characters;

	void Awake () {
		_me = this;
	}

	public void showHaveCharacter(){
		int owned = welcomeCtrl._me.characterzichan;
		foreach(GameStart one in characters){
			int id = one.selectcharacterID;
			one.gameObject.SetActive(id == 0 || (owned != 0 && owned % id == 0));
		}
	}
}
