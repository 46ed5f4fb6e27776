/*
 * Locks or opens a level head icon according to whether guanqiaCtrl progress has reached num. It
 * swaps the sprite and description and toggles go, cant and circle. Example: guanqia 2 with num 3
 * shows the locked state.
 */
using UnityEngine;

public class loadHeadUI : MonoBehaviour {
	public int num;
	public string close;
	public string open;
	public string des;
	public UILabel guanqiadesLabel;
	public GameObject go;
	public GameObject cant;
	public GameObject circle;
	
	void Start () {
		if (guanqiaCtrl._me.guanqia < num) {
			GetComponent<UISprite>().spriteName = close;
			guanqiadesLabel.text="You must defeat all boss above";
			go.SetActive(false);
			cant.SetActive(true);
			circle.SetActive(false);
		} else {
			GetComponent<UISprite>().spriteName = open;
			guanqiadesLabel.text=des;
			go.SetActive(true);
			cant.SetActive(false);
			circle.SetActive(true);
		}
	}
	
}
