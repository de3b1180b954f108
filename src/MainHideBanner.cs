using UnityEngine;

/// <summary>
/// No behaviour; Start and Update have empty bodies.
/// </summary>
public class MainHideBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	

	// Update is called once per frame
	void Update () {
	
	}
}
