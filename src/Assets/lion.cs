/*
 * On touching a stag-tagged object, plays the bite animation, halts lionai and destroys the stag
 * three seconds later.
 */
using UnityEngine;

public class lion : MonoBehaviour
{

		public lionai lai;
		void Start ()
		{
				Time.timeScale = 1;
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
		void OnCollisionEnter (Collision col)
		{
				if (col.gameObject.tag == "stag") 
				{
						this.gameObject.animation.Play ("bite");
						lai.enabled = false;
						Destroy(col.gameObject,3f);
			
				}
		}
}
