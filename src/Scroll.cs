using UnityEngine;

public class Scroll : MonoBehaviour {
	
	public Material _mat;
	
	float scroll = 0f;
	public float speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// The offset shrinks each frame, scrolling the texture along negative x at speed units per
	// second.
	_mat.SetTextureOffset("_MainTex",new Vector2(scroll,0));
		scroll -= Time.deltaTime * speed;
	}
}
