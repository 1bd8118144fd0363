using UnityEngine;

public class ROtatehaeli : MonoBehaviour {
	public float Speed;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about the up axis at Speed degrees per second.
		transform.Rotate (Vector3.up * Speed * Time.deltaTime);
	}
	void OnTriggerEnter(Collider Other){
		if(Other.tag=="Player"){
			// Deactivated before counting, so one pickup adds only one coin.
			gameObject.SetActive(false);

			Game_Play_Script.GetCoin++;
		}
	}

}
