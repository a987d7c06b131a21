using UnityEngine;

public class FreyonLeaking4 : MonoBehaviour
{
	//for industry
	
	// Use this for initialization
	void Start ()
	{
		// Scale starts at 0.007 and grows 0.00012 per frame, so after 100 frames it reads 0.019.
		transform.localScale = new Vector3 (0.007f, 0.007f, 0.007f); //simple scale
		
		//set starting pos
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - Random.Range (0.0f, 3.0f));
	}
	
	// Update is called once per frame
	void Update ()
	{
	    zPos = transform.position.z;
	    
		// Moves -z by 0.019 per frame. From the reset at world z=-0.2 down to -4 takes 200 frames.
		// The start is pushed back 0 to 3 units.
		if (zPos > -4.0f) //idea behind: when freyon gets to this distance, start sequence over.
		{
		    //move back on own z axis
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 0.019f);
		}
		
		if (zPos <= -4.0f) //idea behind: when freyon gets to this distance, start sequence over.
		{
			transform.localScale = new Vector3 (0.007f, 0.007f, 0.007f);
			transform.position = new Vector3 (transform.position.x, transform.position.y, -0.2f);
		}
		
		transform.localScale += new Vector3 (0.00012f, 0.00012f, 0.00012f);
	}
	
	public float zPos;
}
