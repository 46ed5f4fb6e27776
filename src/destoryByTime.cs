using UnityEngine;

public class destoryByTime : MonoBehaviour
{
	/// <summary>
	/// Defaults to 1, and can be set per object in the inspector.
	/// </summary>
	public float dtTime=1f;
	// Use this for initialization
	void Start ()
	{
		Destroy(gameObject, dtTime);
	}
}
