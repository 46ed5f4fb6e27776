using UnityEngine;

/// <summary>
/// The item button: it keeps the item that the user's runner picked up, and a tap uses it.
/// </summary>
public class beg : MonoBehaviour {
	public static beg _me;
	public UISprite icon;
	GameObject player;
	int item = -1;

	void Awake () {
		_me = this;
	}

	public void setPlayer(GameObject runner){
		player = runner;
	}

	public void getItemAndUpdateUI(int itemtype){
		item = itemtype;
		icon.spriteName = "item" + itemtype;
	}

	void OnClick () {
		if(item >= 0 && player.GetComponent<itemUes>().item_use(item, true)){
			item = -1;
			icon.spriteName = "empty";
		}
	}
}
