/*
 * Shows the chosen develop entry's des text and shows CM or RG by its isRG flag. Start and the
 * first Update both select monkey.
 */
using UnityEngine;

public class developDes : MonoBehaviour
{
	public GameObject CM;
	public GameObject RG;
	public UILabel descontent;
	public develop naweishuaige;
	
	public develop monkey;
	
	bool getStart=true;
	// Use this for initialization
	void Start ()
	{
		selectDev(monkey);
	}
	
	public void selectDev(develop shuaige)
	{
		naweishuaige = shuaige;
		rangshuaigefei();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The one-time reselect repeats Start's choice after the first frame.
		if(getStart)
		{
			getStart=false;
			selectDev(monkey);
		}
	}
	void rangshuaigefei()
	{
		if(naweishuaige.isRG==false)
		{
			CM.SetActive(true);
			RG.SetActive(false);
			
		}
		else
		{
			CM.SetActive(false);
			RG.SetActive(true);
			
		}
		
		descontent.text =naweishuaige.des;
		
		
	}
	
}
