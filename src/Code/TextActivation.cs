using UnityEngine;

/// <summary>
/// Mirrors this object's active state onto Description. With none assigned it does nothing.
/// </summary>
public class TextActivation : MonoBehaviour {
    public GameObject Description;
	// Use this for initialization
	void Start () {
	
	}


    void OnEnable()
    {
        if (Description)
        {
            Description.SetActive(true);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnDisable()
    {
        if (Description)
        {
            Description.SetActive(false);
        }
    }
}
