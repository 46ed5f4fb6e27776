using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager _me;
    public AudioClip use_item;
	void Awake () {
        _me = this;
	}
	
	void Start () {
		
	}
	
	/// <summary>
	/// Only useitem plays a clip; every other type is silent.
	/// </summary>
	public void PlaySound (SoundType stype)
	{
		switch (stype)
		{
		case SoundType.useitem:
			AudioSource.PlayClipAtPoint(use_item,this.transform.position,1.0f);
			break;
	

		default:
			break;
		}
	}
}
