/*
 * Each frame turns the lion toward the stag and moves it forward at Speed units per second while
 * looping the move animation.
 */
using UnityEngine;

public class lionai : MonoBehaviour
{

		public AnimationClip moveAnim;
		public Transform lion;
		public Transform stag;
		private float time;
		private float alpha;
		public float Speed = 5.0f;
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{
			lion.rotation=Quaternion.Slerp(lion.rotation,
                        Quaternion.LookRotation(stag.position - lion.position), 
                        9 * Time.deltaTime);
			// Only the yaw is kept, so the lion stays upright when the stag is higher or lower.
			lion.eulerAngles=new Vector3(0,lion.eulerAngles.y,0);
			var forward=lion.TransformDirection(0,0,Speed);
			rigidbody.MovePosition(rigidbody.position+forward * Time.deltaTime);
			lion.animation.Play(moveAnim.name);
		}
}
