using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow BB")]
public class SmoothFollowBB : MonoBehaviour
{

	private Transform target;
	public int distance;
	// Use this for initialization
    void Awake()
    {
    }
    // Since we want to follow a player, who's moving around,
    // it's also best practice to update the camera in LateUpdate()

	void Start () {
		// Looked up once by the Camhelper tag. This throws if no such object exists when Start
		// runs.
		target = GameObject.FindGameObjectWithTag ("Camhelper").transform;
	}
    void LateUpdate()
    {
        //If the the target is destroyed the camera will detroy himself
        if (!target)
        {
            Destroy(gameObject);
            return;
        }
		// Sits distance units behind the target along its facing. With distance 10 and facing +Z,
		// the camera ends up 10 back on z.
		transform.position = target.position - target.forward.normalized * distance;
		transform.LookAt (target);
    }
}
