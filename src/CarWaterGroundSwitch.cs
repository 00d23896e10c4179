/*
 * Starts both particle systems while this body stays in a water trigger and stops them on ground.
 * The toggle flag limits this to one switch per change, and the water collider's center drops by
 * 0.6 while in water.
 */
using UnityEngine;

public class CarWaterGroundSwitch : MonoBehaviour {

	public ParticleSystem p1;
	public ParticleSystem p2;
	
	BoxCollider waterPlane;
	int counter;
	bool toggle;
	
	void Start () {
		waterPlane = GameObject.FindWithTag("water").GetComponent<BoxCollider>();
		}
	
	void OnTriggerStay(Collider collide) {
		if(enabled)
		{
			if(collide.CompareTag("water") && toggle == false)
			{
				p1.Play();
				p2.Play();
				toggle = true;
				counter = 0;
				waterPlane.center = new Vector3(0f,-0.6f,0f);
			}
			else if(collide.CompareTag("ground") && toggle == true)
			{
				p1.Stop();
				p2.Stop();
				toggle = false;
				counter = 0;
				waterPlane.center = Vector3.zero;
			}
		}
    }
}
