/*
 * Drives a NavMesh agent to randomly chosen destinations, stopping about a second at each before
 * picking the next.
 */
using UnityEngine;

public class patrolBehaviour : MonoBehaviour {

	public Transform[] AllDestinations;
	public NavMeshAgent navAgent;
	private Transform currentDest;
	private bool getInDestSelection;
	public int stopingDistance;

	void Awake () {
		Invoke ("SelectRandomDest", 0f);
	}


	void Start () {

	}


	void Update () {

		if (currentDest != null) {
			// The flag stays false until SelectRandomDest runs, so each arrival schedules only one
			// new pick.
			if (Vector3.Distance (transform.position, currentDest.position) < stopingDistance && getInDestSelection == true) {
				getInDestSelection = false;
				// Integer Random.Range excludes its maximum, so this delay is always 1 second.
				Invoke ("SelectRandomDest", Random.Range (1, 2));				
				navAgent.Stop (true);
			} else if (Vector3.Distance (transform.position, currentDest.position) > stopingDistance) {
				
				navAgent.destination = currentDest.position;
				navAgent.Resume ();
			}
		}

	}
	void SelectRandomDest () {
		// The same destination can be picked again.
		currentDest = AllDestinations [Random.Range (0, AllDestinations.Length)];
		getInDestSelection = true;
	}
}
