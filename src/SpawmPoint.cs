/*
 * Every spawmTimer seconds, once the static startegssfalling flag is true, creates a random prefab
 * from eggs at a random spawn point, using that point's position and rotation.
 */
using UnityEngine;

public class SpawmPoint : MonoBehaviour {

	public Transform[] spawmPoints;

	public static bool startegssfalling = false;

	public GameObject[] eggs;

	public float spawmTimer = 1.5f;



	void Start () {
		// Called by name; the rate is fixed here, so changing spawmTimer later has no effect.
		InvokeRepeating ("SpawmEggs", spawmTimer, spawmTimer);
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void SpawmEggs(){
		if (startegssfalling) {
			// The integer Random.Range excludes the maximum, so indices stay in range; an empty
			// array would fail.
			int spawnIndex = Random.Range (0, spawmPoints.Length);

			int eggIndex = Random.Range (0, eggs.Length);

			Instantiate (eggs [eggIndex], spawmPoints [spawnIndex].position, spawmPoints [spawnIndex].rotation);
		}
	}
}
