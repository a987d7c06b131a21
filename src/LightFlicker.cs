using UnityEngine;

public class LightFlicker : MonoBehaviour {
	
	//flicker height/speed for lights in-game!
	
	// Use this for initialization
	void Start () 
	{
		lt = GetComponent<Light>(); //call light
	}
	
	// Update is called once per frame
	void Update ()
	{
        //take random height value from 0-5.
        bool r = Random.Range (0.0f, 5.0f) < 1; //bool
        
		// About one frame in five drops intensity by 0.5 from 3. Back-to-back dips go 2.5 then
		// 2.0, and any other frame restores 3.
		if (r)
		{
			lt.intensity -= 0.5f; //flicker lighting height!
		}
		if (!r)
		{
			lt.intensity = 3f; //normal lighting height!
		}
	}
	
    public Light lt;
    public bool flickerSwitch;
	public float duration = 1.0f;
}
