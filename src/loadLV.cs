/*
 * Hides every lv object, then activates the one at playerdata's chooseLV. A random one is shown
 * instead when chooseLV is -1 or when reading or indexing it throws.
 */
using UnityEngine;

public class loadLV : MonoBehaviour
{
		
		public GameObject[] lv;
		
		void Start ()
		{	
				foreach (GameObject go in lv) {
						go.SetActive (false);
				}
				try {
						if (GameObject.Find ("playerdata").GetComponent<playerdata> ().chooseLV == -1) {
								lv [Random.Range (0, lv.Length)].SetActive (true);
						} else {
								lv [GameObject.Find ("playerdata").GetComponent<playerdata> ().chooseLV].SetActive (true);
						}
				} catch {
						lv [Random.Range (0, lv.Length)].SetActive (true);
				}
				
		}
	
		void Update ()
		{
	
		}
}
