using UnityEngine;
[AddComponentMenu("Camera-Control/Smooth Follow BB1")]
public class SmoothFollowBB1 : MonoBehaviour
{

    public Transform target;
    public int distance;
    // Use this for initialization
    void Start()
    {
    }
    // Since we want to follow a player, who's moving around,
    // it's also best practice to update the camera in LateUpdate()
    void LateUpdate()
    {
        //If the the target is destroyed the camera will detroy himself
        if (!target)
        {
            Destroy(gameObject);
            return;
        }
        // The double minus puts the camera in front of the target, then 7 units lower. With
        // distance 10 and facing +Z, that is +10 on z and -7 on y, looking back at the target.
        transform.position = target.position - -target.forward.normalized * distance + new Vector3(0, -7, 0);
        transform.LookAt(target);
    }
}
