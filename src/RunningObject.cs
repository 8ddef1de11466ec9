using UnityEngine;

public class RunningObject : MonoBehaviour
{
		public float m_RunningSpeed = 1.5f;
		public Vector3 m_Axis = Vector3.up;

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The speed is in degrees per second around the given axis.
				transform.Rotate (m_Axis, Time.deltaTime * m_RunningSpeed);
		}
}
