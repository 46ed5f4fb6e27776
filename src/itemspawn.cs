/*
 * Singleton spawner. Every cd seconds while the game is not over, it drops either an item or a
 * coin at its own position, and SpawnUse hands out item-use effects to itemUes. Spawnable item
 * types always include 0, plus each key in playerdata's zichan table whose value is true. Each
 * spawn reuses an inactive object from the matching pool if one is found, or else instantiates a
 * prefab. Reused objects are removed from their pool, and nothing in this file adds them back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class itemspawn : MonoBehaviour {
	public static itemspawn _me;
	public GameObject itemprefabs;
	public GameObject coinPrefab;

	public GameObject[] usePrefab;

	private float timer;
	public List<GameObject> itempool = new List<GameObject>();
	public List<GameObject> coinpool = new List<GameObject>();
	public List<GameObject> usepool = new List<GameObject>();

	private float cd=0.5f;
	Hashtable getzichan;
	public List<int> zichan = new List<int>();
	private int itemCount=0;

	public bool isover= false;

	/// <summary>
	/// Set to 0 in endless mode, which zeroes the item threshold in Update so only coins spawn.
	/// </summary>
	int endless =1;
	void Awake(){
		_me = this;
	}
	void Start(){
		// If playerdata is absent, the exception is caught and an empty table is used, leaving
		// only type 0.
		try {
			if(GameObject.Find ("playerdata").GetComponent<playerdata>().isEndless)
				endless=0;
		getzichan = GameObject.Find ("playerdata").GetComponent<playerdata>().zichan;
		} catch {
			getzichan = new Hashtable ();
		}
		zichan.Add (0);
		IDictionaryEnumerator enumerator = getzichan.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if((bool)enumerator.Value){
				zichan.Add((int)enumerator.Key);
				itemCount++;
			}
		}
	}

	void Update(){
		if (timer >= cd) {
			// Random.Range(2,100) gives an int from 2 to 99. Example: itemCount 2 and chooseLV 3
			// make the threshold (2+4+5)*1 = 11, so rolls 2 to 10 spawn an item, a 9-in-98 chance.
			if(Random.Range(2,100)< (2+2*itemCount + (8-GameObject.Find ("playerdata").GetComponent<playerdata>().chooseLV))*endless){
				SpawnItem(zichan[Random.Range(0,zichan.Count)]);
			}else{
				SpawnCoin();
			}
			// Once isover is set the timer stops growing, so at most one more spawn happens.
			timer=0;
		} else if(!isover) {
			timer+=Time.deltaTime;
		}
	}

	private void SpawnCoin(){
		// An index of 0 is treated as no reusable coin, and a new coin is instantiated.
		int index = findcoin();
		if (index == 0) {
			// Random.Range(0,2) is 0 or 1, shifting x by -0.5 or +0.5.
			Instantiate(coinPrefab,transform.position + new Vector3(Random.Range(0,2)-0.5f, 0,0), transform.rotation);
			
		} else {
			coinpool[index].transform.position = transform.position + new Vector3(Random.Range(0,2)-0.5f, 0,0);
			
			coinpool[index].SetActive(true);
			coinpool.Remove(coinpool[index]);
		}

	}
	private void SpawnItem(int index){
		// One roll in three spawns the chosen type; otherwise type 0 spawns.
		if (Random.Range (0, 3) < 1) {
			int indexitem = findItem (index);
			if (indexitem == -1) {
				GameObject item = Instantiate (itemprefabs, transform.position + new Vector3 (Random.Range (0, 2) - 0.5f, 0, 0), transform.rotation);
				item.GetComponent<getItem> ().itemtype = index;
			} else {
				itempool[indexitem].transform.position = transform.position + new Vector3(Random.Range(0,2)-0.5f, 0,0);

					itempool[indexitem].SetActive(true);
					itempool.Remove(itempool[indexitem]);
			}
		} else {
			int indexitem0 = findItem (0);
			if (indexitem0 == -1) {
				GameObject item = Instantiate (itemprefabs, transform.position + new Vector3 (Random.Range (0, 2) - 0.5f, 0, 0), transform.rotation);
				item.GetComponent<getItem> ().itemtype = 0;
			} else {
				itempool[indexitem0].transform.position = transform.position + new Vector3(Random.Range(0,2)-0.5f, 0,0);
					itempool[indexitem0].SetActive(true);
					itempool.Remove(itempool[indexitem0]);
			}
		}
	}

	public GameObject SpawnUse(int index){
		int useindex = findUse (index);
		GameObject ammo;
		if (useindex == -1) {
			// Random.Range(0,1) is always 0, so new effects sit 0.5 left. Tagging itemtype lets
			// findUse match the object once it is pooled.
			ammo = Instantiate (usePrefab [index], transform.position + new Vector3 (Random.Range (0, 1) - 0.5f, 0, 0), transform.rotation);
			ammo.GetComponent<getItem> ().itemtype = index;
			return ammo;
		}
		ammo = usepool[useindex];
		ammo.SetActive (true);
		usepool.Remove (ammo);
		return ammo;
	}
	
	private int findcoin(){
		int theitem = 0;

		// The loop keeps overwriting its result, so it returns the last inactive match.
		foreach (GameObject item in coinpool) {
			if(item.active == false){
				theitem = coinpool.IndexOf(item);
			}
		}
		return theitem;
	}
	private int findItem(int index){
		int theitem = -1;
		
		foreach (GameObject item in itempool) {
			if(item.active == false && item.GetComponent<getItem>().itemtype == index ){
				theitem = itempool.IndexOf(item);
			}
		}
		return theitem;
		
		
	}

	private int findUse(int index){
		int theitem = -1;
		
		foreach (GameObject item in usepool) {
			// Errors from an entry, such as a missing getItem, are swallowed and the search moves
			// on.
			try {
			if(item.active == false && item.GetComponent<getItem>().itemtype == index ){
				theitem = usepool.IndexOf(item);
			}
			} catch {
			}
		}
		return theitem;
		
		
	}

}
