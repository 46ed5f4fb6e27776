using UnityEngine;
using System.Collections;

/// <summary>
/// Game-wide data, kept across scene loads. zichan maps each item ID that the shop sells to whether
/// it is owned, by the product-of-IDs rule of itemdes.
/// </summary>
public class playerdata : MonoBehaviour {
	public static playerdata _me;
	public bool isAdv, isEndless, isNetoff;
	public int characterID, chooseLV;
	public int[] itemIDs;
	public Hashtable zichan = new Hashtable();

	void Awake () {
		_me = this;
		DontDestroyOnLoad(gameObject);
		Updatezichan();
	}

	public string NameIDget(){
		return PlayerPrefs.GetString("userid");
	}

	public void Updatezichan(){
		int product = PlayerPrefs.GetInt("itemzichan");
		zichan.Clear();
		foreach(int id in itemIDs){
			zichan[id] = product != 0 && product % id == 0;
		}
	}
}
