/*
 * Retags the box's two sides: the named side becomes TallEnemy and the other Enemy, while InBox
 * makes both Enemy.
 */
using UnityEngine;

public class catbox : MonoBehaviour 
{
	//分别为箱子的左右两边
	public GameObject left;
	public GameObject right;
	
	//玩家从左从右过都会执行种方法
	void leftTanchu()
	{
		left.tag = "TallEnemy"; 
		right.tag = "Enemy"; 
	}
	void rightTanchu()
	{
		left.tag = "Enemy"; 
		right.tag = "TallEnemy"; 
	}
	void InBox()
	{
		left.tag = "Enemy"; 
		right.tag = "Enemy"; 
	}
}
