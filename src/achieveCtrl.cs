using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The achievement panel: achieveDic holds each achievement's lock, shown while PlayerPrefs
/// "achieve"+index is not 1.
/// </summary>
public class achieveCtrl : MonoBehaviour {
	public static achieveCtrl _me;
	public GameObject[] locks;
	public Dictionary<int, GameObject> achieveDic = new Dictionary<int, GameObject>();

	void Awake () {
		_me = this;
		for(int i = 0; i < locks.Length; i++){
			achieveDic[i] = locks[i];
		}
	}

	void Update () {
		foreach(KeyValuePair<int, GameObject> one in achieveDic){
			one.Value.SetActive(PlayerPrefs.GetInt("achieve" + one.Key) != 1);
		}
	}
}
