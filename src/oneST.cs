using UnityEngine;

public class oneST : MonoBehaviour {
	public float speed;
	private Vector3 goBase =new Vector3(0,1f);
	public GameObject last;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		speed=shetou._me.speed;
		transform.position += goBase * speed * Time.deltaTime;
		// Once past local y 5, the segment jumps to 4.2 below the segment in last, making a loop.
		if (transform.localPosition.y >=5) {
			transform.localPosition = new Vector3 (0,last.transform.localPosition.y-4.2f,0);
		}
	}
}
