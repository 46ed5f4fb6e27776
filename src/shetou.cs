using UnityEngine;

/// <summary>
/// The tongue that the run goes up: speed is the world's scroll speed, and bgm the scene's music.
/// </summary>
public class shetou : MonoBehaviour {
	public static shetou _me;
	public float speed = 4;
	public bool isOver;
	public AudioSource bgm;

	void Awake () {
		_me = this;
	}
}
