using UnityEngine;

public class UIFXspawn : MonoBehaviour {
	public static UIFXspawn _me;
	public GameObject unlockFX;

	void Awake () {
		_me = this;
	}
}
