using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The runners, the user's first.
/// </summary>
public class playerList : MonoBehaviour {
	public static playerList _me;
	public List<GameObject> players = new List<GameObject>();

	void Awake () {
		_me = this;
	}
}
