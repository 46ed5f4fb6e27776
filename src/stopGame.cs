using UnityEngine;

/// <summary>
/// The pause button: a tap stops time and shows the pause panel, the next tap resumes.
/// </summary>
public class stopGame : MonoBehaviour {
	public static stopGame _me;
	public GameObject pausePanel;
	bool paused;

	void Awake () {
		_me = this;
	}

	void OnClick () {
		paused = !paused;
		Time.timeScale = paused ? 0 : 1;
		pausePanel.SetActive(paused);
	}
}
