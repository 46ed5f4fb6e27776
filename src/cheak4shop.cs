using UnityEngine;

/// <summary>
/// 检查是否要出现小提示，只检查一次
/// </summary>
public class cheak4shop : MonoBehaviour
{
	public shopalarm one;
	bool once = true;
	
	// Update is called once per frame
	void Update ()
	{
	
		// Checks once, on the first frame, and never again.
		if(once)
		{
			once = false;
			one.Cheack4Alarm();
			
		}
	}
}
