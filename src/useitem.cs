using UnityEngine;

/// <summary>
/// The flying part of a thrown axe (damage 5) or fire (damage 10); it hurts the boss it meets.
/// </summary>
public class useitem : MonoBehaviour {
	public bool isPlayer;
	public int damage;

	void OnTriggerEnter(Collider one){
		bosshp boss = one.GetComponent<bosshp>();
		if(boss != null){
			boss.getdamage(damage, isPlayer);
			gameObject.SetActive(false);
			GetComponentInParent<getItem>().fx.SetActive(true);
		}
	}
}
