using UnityEngine;

public class Texture_Mover_Script : MonoBehaviour
{

	public Renderer rend;
	public float scrollSpeed = 1.0f;
	// Use this for initialization
	void Start ()
	{
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Offset grows without bound with Time.time; the texture repeats, so only the fraction
		// matters visually.
		float offset = Time.time * scrollSpeed;
		// Accessing material makes a per-renderer material copy.
		rend.material.SetTextureOffset ("_MainTex", new Vector2(-offset,0));
		
	}
}
