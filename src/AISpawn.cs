/*
 * Builds racers from character prefabs. rebornPlayer creates the one marked isPlayer from
 * playerdata's characterID. Unless playerdata reports isAdv, Start loads the name list and spawns
 * two AI racers 3.8 seconds later. Each racer gets a lane, a floating name label and a shadow.
 * Both paths depend on the _me singletons of UICtrl, playerSpawn, beg and playerList already
 * existing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AISpawn : MonoBehaviour {

	public GameObject[] prefabs;
	public GameObject nameID;
	public List<GameObject> AIs=new List<GameObject>();
	public GameObject shadow;
	public GameObject playershadow;
	private string[] ainame;
	// Use this for initialization
	void Start () {
		if(!GameObject.Find("playerdata").GetComponent<playerdata>().isAdv){
		ainame=GameObject.Find("namelist").GetComponent<NameList>().nameArray;
		StartCoroutine(wait3());
		}
	}

	public void rebornPlayer(){
		GameObject obj=Instantiate(prefabs[GameObject.Find("playerdata").GetComponent<playerdata>().characterID],transform.position,transform.rotation);
			obj.GetComponent<TouchInputCtrl>().isPlayer=true;
			obj.GetComponent<playerCtrl>().combetxt=UICtrl._me.COMBE.GetComponent<UILabel>();
			beg._me.setPlayer(obj);
		// One roll in three puts the racer in the left lane at x -0.5, and otherwise it goes in
		// the right lane at 0.5. from and to get the same x, so the tween keeps that lane.
		if(Random.Range(0,3)<1){
				obj.GetComponent<TweenPosition>().@from.x=-0.5f;
				obj.GetComponent<TweenPosition>().to.x=-0.5f;
				obj.GetComponent<TouchInputCtrl>().isLeft=true;
			}else{
				obj.GetComponent<TweenPosition>().from.x=0.5f;
				obj.GetComponent<TweenPosition>().to.x=0.5f;
				obj.GetComponent<TouchInputCtrl>().isLeft=false;
			}
		// The label sits 1.17 units above the racer and 0.05 toward negative z, and it is parented
		// to the racer so it follows it.
		GameObject txt= Instantiate(nameID,obj.transform.position+new Vector3(0,1.17f,-0.05f),obj.transform.rotation);
			txt.transform.parent=obj.transform;
			try{
				txt.GetComponent<TextMesh>().text=GameObject.Find("playerdata").GetComponent<playerdata>().NameIDget();
			}catch{
				txt.GetComponent<TextMesh>().text="没有名字";
			}
		playerSpawn._me.SelectPlayer=obj;
		GameObject shad=Instantiate(playershadow,obj.transform.position,obj.transform.rotation);
		shad.GetComponent<playerShadow>().TARGET=obj;
		shad.SetActive(true);
		// The link runs both ways: the shadow tracks the racer through TARGET, and the racer's
		// itemUes holds the shadow.
		obj.GetComponent<itemUes>().shadow=shad.GetComponent<playerShadow>();
	}

	private void newAI(){
			GameObject obj= Instantiate(prefabs[Random.Range(0,prefabs.Length)],transform.position,transform.rotation);
			obj.GetComponent<TouchInputCtrl>().isPlayer=false;
			obj.AddComponent<AI>();
			// A value of 30 to 99 gives a 30% to 99% chance for each roll in AI's ChangeLane and
			// AIjump.
			obj.GetComponent<AI>().MissProbability=Random.Range(30,100);
			if(Random.Range(0,3)<1){
				obj.GetComponent<TweenPosition>().@from.x=-0.5f;
				obj.GetComponent<TweenPosition>().to.x=-0.5f;
				obj.GetComponent<TouchInputCtrl>().isLeft=true;
			}else{
				obj.GetComponent<TweenPosition>().from.x=0.5f;
				obj.GetComponent<TweenPosition>().to.x=0.5f;
				obj.GetComponent<TouchInputCtrl>().isLeft=false;
			}
			GameObject txt= Instantiate(nameID,obj.transform.position+new Vector3(0,1.17f,-0.05f),obj.transform.rotation);
			txt.transform.parent=obj.transform;
			try{
				AI ai=obj.GetComponent<AI>();
				string aiName=ainame[Random.Range(0,ainame.Length)];
				txt.GetComponent<TextMesh>().text=aiName;
				ai.AID=aiName;
			}catch{
				// An empty or unloaded name list throws before the name is assigned, which leaves
				// the fallback label and AID unset.
				txt.GetComponent<TextMesh>().text="没有名字";
			}
			txt.GetComponent<TextMesh>().color=Color.white;

			GameObject shad=Instantiate(shadow,obj.transform.position,obj.transform.rotation);
			shad.GetComponent<playerShadow>().TARGET=obj;
			obj.GetComponent<itemUes>().shadow=shad.GetComponent<playerShadow>();
			// These two lists register AI racers only, while rebornPlayer hands its racer to beg
			// and playerSpawn instead.
			playerList._me.players.Add(obj);
			UICtrl._me.playerlist.Add(obj);
		
	}

	private IEnumerator wait3(){
		yield return new WaitForSeconds(3.8f);
		newAI();
		newAI();
	}


}
