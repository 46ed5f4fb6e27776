/*
 * Applies a used item, chosen by index, to the object this component sits on. Cases 0, 1, 4, 5 and
 * 6 take an effect object from itemspawn.SpawnUse and place it here; case 2 and case 7 run a timed
 * speed-up, and case 3 starts a balloon lift. The isUsingItem flag blocks a second timed or
 * balloon item while one is running. ShaderChange clears it after its wait, and fallOntheGround
 * clears it once the balloon lands. The balloon is a three-step sequence: item_use(3), then
 * qiqiuboom, then fallOntheGround, with the last two called from outside this file.
 */
using UnityEngine;
using System.Collections;

public class itemUes : MonoBehaviour {
	private Shader shaderDiffuse;
	private Shader shaderCanying;
	public GameObject Enablefx;

	
	public TweenPosition qiqiu;
	public TweenPosition fall;
	public Animator bollom;
	public playerShadow shadow;
	/// <summary>
	/// Position where the balloon lift started; the fall tween in qiqiuboom brings the object back
	/// here.
	/// </summary>
	Vector3 pfly;
	Vector3 pTo;

	/// <summary>
	/// Running damage total: index 0 adds 5 and index 4 adds 10. Nothing in this file lowers it.
	/// </summary>
	public int hurt=0;

	bool isUsingItem=false;
	bool isUsingShield=false;
	void Start () {
		shaderDiffuse = Shader.Find ("long/lefttrail");
		shaderCanying = Shader.Find ("long/ghost");
	}
	

	/// <summary>
	/// Returns false only when an item is refused: cases 2, 3, 5 or 7 while isUsingItem is set, or
	/// case 6 while isUsingShield is set. Any call that returns true plays the use sound and shows
	/// Enablefx for one second.
	/// </summary>
	public bool item_use(int index,bool isplayer)
	{
		switch (index) {
		case 0:
			hurt+=5;
			GameObject ammo0= itemspawn._me.SpawnUse(0);
			// x and y follow this object, but z is pinned to -9.7.
			ammo0.transform.position = new Vector3(transform.position.x, transform.position.y,-9.7f);
			if(isplayer)
			ammo0.GetComponent<getItem>().self.GetComponent<useitem>().isPlayer =true;
			break;
		case 1:
			GameObject ammo1= itemspawn._me.SpawnUse(1);
			ammo1.transform.position = new Vector3(transform.position.x, transform.position.y,-9.7f);

			break;
		case 2:
			//加速
			if(isUsingItem)
			return false;
			try {
				isUsingItem=true;
				StartCoroutine (ShaderChange (2f));
			} catch {
			}
			break;

		case 3:
			//炸弹球
			
			
			if(isUsingItem)
			return false;
			isUsingItem=true;
			// The collider and touch input stay off for the whole flight; fallOntheGround turns
			// them back on.
			GetComponent<BoxCollider>().enabled=false;
			shadow.Fly();
			GetComponent<TouchInputCtrl>().enabled=false;
			fall.enabled=false;
			bollom.enabled=true;
			
			bollom.gameObject.SetActive(true);
			bollom.Play("qiqiu");
			pfly=this.transform.position;
			qiqiu.ResetToBeginning();
			qiqiu.from=pfly;
			// Example: a start at (1,2,0) tweens up to (1,5,-8).
			qiqiu.to=pfly+new Vector3(0,3f,-8f);
			qiqiu.PlayForward();
			break;
		case 4:
			//penhuo
			hurt+=10;
			GameObject ammo= itemspawn._me.SpawnUse(2);
			ammo.transform.position = new Vector3(transform.position.x, transform.position.y,-9.7f);
			if(isplayer)
			ammo.GetComponent<getItem>().self.GetComponent<useitem>().isPlayer =true;
			break;
		case 5:
			//远程
			
			if(isUsingItem)
			return false;
			// Case 5 is refused while another item is active but does not set isUsingItem itself.
			// The spawned object is given this object as its followTarget target.
			GameObject ammo2= itemspawn._me.SpawnUse(3);
			ammo2.GetComponent<followTarget>().TARGET=this.gameObject;
			
			ammo2.transform.position = this.transform.position;
			break;

		case 6:
			if(isUsingShield)
			return false;
			GameObject ammo3= itemspawn._me.SpawnUse(4);
			ammo3.transform.position = new Vector3(transform.position.x, transform.position.y,-9.7f);
			break;
		case 7:
			if(isUsingItem)
			return false;
			try {
				isUsingItem=true;
				StartCoroutine (ShaderChange (1f));
			} catch {
			}
			break;
		
		default:
			break;
		}
		SoundManager._me.PlaySound (SoundType.useitem);
		StartCoroutine (showFX());
		return true;
	}
	/// <summary>
	/// For SpUpTime seconds it doubles the animator speed, swaps to the ghost shader and sets the
	/// go-base to 20. After the wait it clears isUsingItem and resets the go-base. The shader only
	/// goes back through backShader or cancelCY.
	/// </summary>
	IEnumerator ShaderChange(float SpUpTime){
		
		GetComponent<Animator>().speed = 2f;
		GetComponent<Renderer> ().material.shader = shaderCanying;
		GetComponent<playerCtrl>().setGobase(20f);
		GetComponent<Renderer>().material.SetFloat ("_pow",-0.3f);
		
		yield return new WaitForSeconds (SpUpTime);
		isUsingItem=false;
		GetComponent<playerCtrl>().ResetGobase();
	}
	public void backShader(){
		GetComponent<Renderer> ().material.shader = shaderDiffuse;
	}
	public void cancelCY(){
		GetComponent<Renderer> ().material.shader = shaderDiffuse;
	}
	IEnumerator showFX(){
		Enablefx.SetActive(true);
		yield return new WaitForSeconds(1f);
		Enablefx.SetActive(false);
	}
	
	/// <summary>
	/// Records the current raised position as the start of the fall tween and tweens back down to
	/// pfly.
	/// </summary>
	public void qiqiuboom(){
		shadow.FlyOver();
		qiqiu.enabled=false;
		pTo=this.transform.position;
		fall.ResetToBeginning();
		fall.from=pTo;
		fall.to=pfly;
		fall.enabled=true;
		fall.PlayForward();
	}
	/// <summary>
	/// Reverses each change made by case 3 and frees the item slot.
	/// </summary>
	public void fallOntheGround(){
		GetComponent<TouchInputCtrl>().enabled=true;
		shadow.FallOn();
		bollom.gameObject.SetActive(false);
		bollom.enabled=false;
		isUsingItem=false;
		GetComponent<BoxCollider>().enabled=true;
	}
}
