/*
 * Shop description panel. selectItem shows the item's name and text, then either the unlocked
 * marker or the buy button with its price. buyOne spends the stored qiongguangdan balance and
 * records the purchase in welcomeCtrl and PlayerPrefs. It then marks the item bought and refreshes
 * the shop alarm.
 */
using UnityEngine;

public class deskuang : MonoBehaviour
{
	itemdes selected;
	public UILabel desname;
	public UILabel descontent;
	
	public GameObject unlock;
	public GameObject buy;
	public UILabel howmuch;
	
	public GameObject playershop;
	public GameObject itemshop;
	public itemdes first;
	bool isHave;
	
	public AudioClip lockdown;
	// Use this for initialization
	void Start ()
	{
		unlock.SetActive(true);
		buy.SetActive(false);
		selectItem(first);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void selectItem(itemdes getitem)
	{
		selected = getitem;
		setSelect();
	}
	
	public void buyOne()
	{
		// Uses the stored balance: with 80 coins and a price of 100 it only shows the reminder.
		if(PlayerPrefs.GetInt("qiongguangdan")>=selected.howmuch)
		{
			PlayerPrefs.SetInt("qiongguangdan",PlayerPrefs.GetInt("qiongguangdan")-selected.howmuch);
			welcomeCtrl._me.UpdateCoinLabel();
			if(selected.ctype==itemdes.commodityType.character)
			{
				// achieve7Num counts character purchases up to 3; the third also sets achieve7.
				int num = PlayerPrefs.GetInt("achieve7Num",0);
				if(num==2)
				{
					PlayerPrefs.SetInt("achieve7Num",num+1);
					PlayerPrefs.SetInt("achieve7",1);
				}
				else if(num<2)
				{
					PlayerPrefs.SetInt("achieve7Num",num+1);
				}

				// Ownership is kept as a product of IDs, with zero meaning none, so owning 3 and
				// buying 5 stores 15.
				if(welcomeCtrl._me.characterzichan!=0)
				{
					welcomeCtrl._me.characterzichan*=selected.ID;
				}else
				{
					welcomeCtrl._me.characterzichan=selected.ID;
				}
				
				PlayerPrefs.SetInt("characterzichan",welcomeCtrl._me.characterzichan);
			
				
			}else if(selected.ctype==itemdes.commodityType.item)
			{
				
				if(welcomeCtrl._me.itemzichan!=0)
				{
					welcomeCtrl._me.itemzichan*=selected.ID;
				}else
				{
			
					welcomeCtrl._me.itemzichan=selected.ID;
				}
				
				PlayerPrefs.SetInt("itemzichan",welcomeCtrl._me.itemzichan);
				// Only item purchases refresh playerdata.
				playerdata._me.Updatezichan();
			}
			
		
		
			selected.alarm.SetActive(false);
			selected.isbuy = true;
			unlock.SetActive(true);
			buy.SetActive(false);
			
			
			selected.Buyed();
			
			AudioSource.PlayClipAtPoint(lockdown,Camera.main.transform.position);
			
				
		}
		else
		{
			reminderCtrl._me.showReminder("You need more COINS");
		}
		
		// Runs after both a purchase and a refusal.
		shopalarm._me.Cheack4Alarm();

	}
	
	void setSelect()
	{
		desname.text = selected.desname;
		descontent.text = selected.desself;
		if(selected.isbuy==true)
		{
			unlock.SetActive(true);
			buy.SetActive(false);
		}
		else
		{
			unlock.SetActive(false);
			buy.SetActive(true);
			// The price label is only set for items not yet bought.
			howmuch.text = selected.howmuch+"";
		}
	}
	
	public void choosePlayershop()
	{
		playershop.SetActive(true);
		itemshop.SetActive(false);
		
	}
	public void chooseItemshop()
	{
		playershop.SetActive(false);
		itemshop.SetActive(true);
	}
	
}
