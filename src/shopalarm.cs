using UnityEngine;

/// <summary>
/// Lights the alarm of each shop entry that is not bought and that the saved coins can pay for, and
/// the shop button's alarm when any entry's is lit.
/// </summary>
public class shopalarm : MonoBehaviour {
	public static shopalarm _me;
	public itemdes[] entries;
	public GameObject shopAlarm;

	void Awake () {
		_me = this;
	}

	public void Cheack4Alarm(){
		bool any = false;
		foreach(itemdes one in entries){
			// Refreshes isbuy, which the entry otherwise works out only when it is shown.
			one.OnEnable();
			bool lit = !one.isbuy && PlayerPrefs.GetInt("qiongguangdan") >= one.howmuch;
			one.alarm.SetActive(lit);
			any = any || lit;
		}
		shopAlarm.SetActive(any);
	}

	public void ClickShop(){
		Cheack4Alarm();
	}
}
