using UnityEngine;

/// <summary>
/// A credits entry; isRG picks which picture developDes shows.
/// </summary>
public class develop : MonoBehaviour {
	public bool isRG;
	public string des;

	void OnClick () {
		GetComponentInParent<developDes>().selectDev(this);
	}
}
