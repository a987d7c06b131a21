using UnityEngine;

public class FreyonLeaking : MonoBehaviour {
	
	//for industry
	
	// Use this for initialization
	void Start ()
	{
		// Scale starts at 0.005 and grows 0.00009 per frame, so after 100 frames it reads 0.014.
		transform.localScale = new Vector3 (0.005f, 0.005f, 0.005f); //simple scale
		
		//set starting pos
		transform.position = new Vector3 (transform.position.x, transform.position.y + Random.Range (-1.0f, 4.0f), transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
	    yPos = transform.position.y;
	    
		// Falls 0.015 per frame. From the reset height of 4 down to -0.5 takes 300 frames. The
		// reset is world y=4, not the starting height.
		if (yPos > -0.5f) //idea behind: when freyon gets to this height, start sequence over.
		{
		    //move down on own y axis
			transform.position = new Vector3 (transform.position.x, transform.position.y - 0.015f, transform.position.z);
		}
		
		if (yPos <= -0.5f) //idea behind: when freyon gets to this height, start sequence over.
		{
			transform.localScale = new Vector3 (0.005f, 0.005f, 0.005f);
			transform.position = new Vector3 (transform.position.x, 4.0f, transform.position.z);
		}
		
		transform.localScale += new Vector3 (0.00009f, 0.00009f, 0.00009f);
	}
	
	public float yPos;
}
