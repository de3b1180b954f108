/*
 * Draws four border rectangles with IMGUI every frame. Calling TakePhoto copies a region of the
 * screen into a 600x500 texture at the end of the frame. The shot flag keeps the small thumbnail
 * hidden until the first capture finishes.
 */
using UnityEngine;
using System.Collections;

public class ScreenCapter : MonoBehaviour {

	private Texture2D screenCap;
	private Texture2D border;
	private bool shot;
	// Use this for initialization
	void Start () {
		screenCap = new Texture2D (600, 500, TextureFormat. RGB24, false);
		border = new Texture2D (2, 2, TextureFormat. ARGB32, false);
		border.Apply ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp (KeyCode. Mouse0)
		   ){
		}
	}

	void OnGUI(){
		UnityEngine.GUI.DrawTexture (new Rect(200,100,300,0),border);
		UnityEngine.GUI.DrawTexture (new Rect(200,300,300,0),border);
		UnityEngine.GUI.DrawTexture (new Rect(200,60,2,0),border);
		UnityEngine.GUI.DrawTexture (new Rect(500,100,2,0),border);
		if (shot) {
			UnityEngine.GUI.DrawTexture (new Rect (10, 10, 70, 40), screenCap);
		}
	}

	IEnumerator Capture(){
		// ReadPixels reads the finished frame, so it waits for rendering to end.
		yield return new WaitForEndOfFrame();

		// ********** crop out
		screenCap.ReadPixels (new Rect(150, 0, 590, 490), 10, 10);

		// Uploads the pixels just read so the thumbnail draws them.
		screenCap.Apply ();
		shot = true;
	}
	// function which we can execute 
	public void TakePhoto()
	{
		// Starting the coroutine by name requires the string to match the method name exactly.
		StartCoroutine("Capture"); 
	}
}
