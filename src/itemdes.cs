/*
 * Shows a shop entry as bought or locked, re-deriving ownership each time it is enabled. ID 0
 * always counts as owned. Any other ID counts as bought when the welcomeCtrl total for its type
 * (characterzichan or itemzichan) is nonzero and divisible by ID. Buyed plays an unlock effect and
 * repeats the check after 0.7 seconds.
 */
using UnityEngine;
using System.Collections;

public class itemdes : MonoBehaviour {
	
	
	public  enum commodityType{
		character,item,
	};
	public string desname;
	public string desself;
	public bool isbuy;
	public int howmuch;
	public int ID;
	public commodityType ctype;
	
	public GameObject unlock;
	public GameObject islock;
	
	public GameObject alarm;
	
	public void OnEnable(){
		
		if (ID == 0) {
			isbuy = true;
		} else {
			// Example: with characterzichan 6, character IDs 2 and 3 are bought, while ID 4 stays
			// locked.
			if (( welcomeCtrl._me.characterzichan % ID==0 && welcomeCtrl._me.characterzichan !=0 && ctype==commodityType.character )||( welcomeCtrl._me.itemzichan % ID==0 && welcomeCtrl._me.itemzichan !=0 && ctype==commodityType.item ))
			{
				isbuy=true;
			}
			else
			{
				isbuy=false;
			}
		}
		if (isbuy) {
			unlock.SetActive(true);
			islock.SetActive(false);
			
			// alarm is optional, so it is only hidden when assigned.
			if (alarm!=null) {
				alarm.SetActive(false);
			}
		} else {
			unlock.SetActive(false);
			islock.SetActive(true);
		}
	}
	
	public void Buyed(){
		
		StartCoroutine (getbuy());
	}
	IEnumerator getbuy(){
		
		Instantiate(UIFXspawn._me.unlockFX,islock.transform.position+ new Vector3(0,0,-1),islock.transform.rotation);
		yield return new WaitForSeconds(0.7f);
		OnEnable ();
	}
	
}
