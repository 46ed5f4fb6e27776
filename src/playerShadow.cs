using UnityEngine;

/// <summary>
/// A runner's shadow on the ground. It stays where the runner took off during a balloon flight,
/// shrinking while the runner rises and growing back as it falls.
/// </summary>
public class playerShadow : MonoBehaviour {
	public GameObject TARGET;
	Vector3 diff = new Vector3(0, 0, 0.05f);
	bool follow = true;
	bool seen;
	float grow;

	void Update () {
		// The shadow goes away with its runner, once that runner has run.
		if(!TARGET.activeSelf){
			if(seen){
				Destroy(gameObject);
			}
			return;
		}
		seen = true;
		if(follow){
			transform.position = TARGET.transform.position + diff;
		}
		float size = System.Math.Min(1f, System.Math.Max(0.3f, transform.localScale.x + grow * Time.deltaTime));
		transform.localScale = new Vector3(size, size, size);
	}

	public void Fly(){
		follow = false;
		grow = -1;
	}

	public void FlyOver(){
		grow = 1;
	}

	public void FallOn(){
		follow = true;
		grow = 0;
		transform.localScale = Vector3.one;
	}
}
