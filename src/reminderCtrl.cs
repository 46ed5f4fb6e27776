using UnityEngine;
using System.Collections;

/// <summary>
/// The two popups of the menu: a reminder and a confirmation. Each shows its text for two seconds.
/// </summary>
public class reminderCtrl : MonoBehaviour {
	public static reminderCtrl _me;
	public GameObject reminder;
	public UILabel reminderText;
	public GameObject okReminder;
	public UILabel okText;

	void Awake () {
		_me = this;
	}

	public void showReminder(string text){
		StartCoroutine(show(reminder, reminderText, text));
	}

	public void showOKReminder(string text){
		StartCoroutine(show(okReminder, okText, text));
	}

	IEnumerator show(GameObject popup, UILabel label, string text){
		label.text = text;
		popup.SetActive(true);
		yield return new WaitForSeconds(2f);
		popup.SetActive(false);
	}
}
