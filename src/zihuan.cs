using UnityEngine;

public class zihuan : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	

    public float RotationSpeed = 10;
    // Update is called once per frame
    void Update(){
        
        // Negative speed around forward turns the object clockwise seen from the camera, at
        // RotationSpeed degrees per second.
        transform.Rotate(Vector3.forward * -RotationSpeed * Time.deltaTime);
    }
}
