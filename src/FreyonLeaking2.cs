using UnityEngine;

public class FreyonLeaking2 : MonoBehaviour {
	
	//for industry
	
	// Use this for initialization
	void Start ()
	{
		// Scale starts at 0.007 and grows 0.00012 per frame, so after 100 frames it reads 0.019.
		transform.localScale = new Vector3 (0.007f, 0.007f, 0.007f); //simple scale
		
		//set starting pos
		transform.position = new Vector3 (transform.position.x, transform.position.y + Random.Range (-1.0f, 4.0f), transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
	    yPos = transform.position.y;
	    
		// Falls 0.019 per frame. From the reset height of 4 down to -0.5 takes about 237 frames.
		// The reset is world y=4, not the starting height.
		if (yPos > -0.5f) //idea behind: when freyon gets to this height, start sequence over.
		{
		    //move down on own y axis
			transform.position = new Vector3 (transform.position.x, transform.position.y - 0.019f, transform.position.z);
		}
		
		if (yPos <= -0.5f) //idea behind: when freyon gets to this height, start sequence over.
		{
			transform.localScale = new Vector3 (0.007f, 0.007f, 0.007f);
			transform.position = new Vector3 (transform.position.x, 4.0f, transform.position.z);
		}
		
		transform.localScale += new Vector3 (0.00012f, 0.00012f, 0.00012f);
	}
	
	public float yPos;
}
