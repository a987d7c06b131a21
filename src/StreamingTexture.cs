/*
 * Scrolls the material's main texture every physics step, adding scrollSpeed to x and subtracting
 * scrollSpeed2 from y. Both offsets keep growing without wrapping.
 */
using UnityEngine;

public class StreamingTexture : MonoBehaviour {
	public	float		scrollSpeed;
	public	float		scrollSpeed2;
	public	float		offset;
	public	float		offset2;
	public	Renderer	rend;


	void Start () {
		rend = GetComponent <Renderer>();
	}
	
	void FixedUpdate () {
		offset = offset + scrollSpeed;
		offset2 = offset2 - scrollSpeed2;
		
		rend.material.mainTextureOffset = new Vector2(offset, offset2);
		
	}
}
