using UnityEngine;

/// <summary>
/// Holds a message and URL set in the Inspector; Start is empty.
/// </summary>
public class ShareOnSocialMedia : MonoBehaviour {
	
	public string message;
	public string URL;
	
	// Use this for initialization
	void Start () {
		
	}
}
