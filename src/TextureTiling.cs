/*
 * Sets the material's texture tiling once at Start from TileX and TileY. rend must already be
 * assigned.
 */
using UnityEngine;

public class TextureTiling : MonoBehaviour {
	public float TileX;
	public float TileY;
	public Renderer rend;
	
	void Start () {
		rend.material.mainTextureScale = new Vector2(TileX,TileY);		
	}
}
