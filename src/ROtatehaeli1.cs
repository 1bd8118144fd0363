using UnityEngine;

public class ROtatehaeli1 : MonoBehaviour {
	public float Speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about the left axis, opposite in direction to Vector3.right, at Speed degrees per
		// second.
		transform.Rotate (Vector3.left * Speed * Time.deltaTime);
	}
}
