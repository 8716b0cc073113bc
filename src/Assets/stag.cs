/*
 * On touching a lion-tagged object, the stag plays its death animation, stops patrolling, spawns
 * blood at its position and plays the death sound at volume scale 2.
 */
using UnityEngine;

public class stag : MonoBehaviour {
	void Start()
	{
		Time.timeScale=1;
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "lion") 
		{
			this.gameObject.animation.Play("death");
			pb.enabled=false;
			Instantiate(blood,gameObject.transform.position,transform.rotation);
			audio.PlayOneShot(diesound,2f);
		}
	}
	public PatrolBehavior pb;
	public GameObject blood;
	public AudioClip diesound;
}
