using UnityEngine;

public class stone : MonoBehaviour {
	public GameObject self;
}
