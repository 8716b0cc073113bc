/*
 * Walks its object round the points in a loop at Speed units per second, facing the next point.
 */
using UnityEngine;

public class PatrolBehavior : MonoBehaviour
{

		public Transform[] points;
		public float Speed = 2.0f;
		private int point;

		// Update is called once per frame
		void Update ()
		{
			Vector3 target=points[point].position;
			if(Vector3.Distance(transform.position,target)<0.01f)
			{
				// Arriving only switches points; the move waits a frame.
				point=(point+1)%points.Length;
				return;
			}
			transform.rotation=Quaternion.LookRotation(target-transform.position);
			rigidbody.MovePosition(Vector3.MoveTowards(rigidbody.position,target,Speed*Time.deltaTime));
		}
}
