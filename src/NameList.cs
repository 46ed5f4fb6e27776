/*
 * Keeps a name list alive across scenes, splitting the text asset on line breaks and dropping
 * blank lines.
 */
using UnityEngine;

public class NameList : MonoBehaviour {

	public string[] nameArray;
	public TextAsset listTxt;
	void Start () {
		DontDestroyOnLoad (gameObject);
		initList ();
	}

	void initList(){
		string listStr = listTxt.text;
		nameArray = listStr.Split (new[] {'\r', '\n'}, System.StringSplitOptions.RemoveEmptyEntries);
	}
	void Update () {
	
	}
}
