using UnityEngine;

/// <summary>
/// Empty component: it holds no state and does nothing each frame.
/// </summary>
public class fogspawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
