using UnityEngine;

/// <summary>
/// Android only: AndroidJavaClass reaches Java through JNI and is not available in the editor or on
/// other platforms.
/// </summary>
public class NewSS : MonoBehaviour {
	
	// Use this for initialization
	public void Start () 
	{
		new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	}
	
	/// <summary>
	/// Shares the JPEG at a fixed sdcard path through ACTION_SEND, so the file must already exist
	/// there. Uri.parse only builds the Uri and does not check the file. The MIME type limits the
	/// offered apps to ones that accept JPEG images. The share screen opens over the game from
	/// Unity's current activity.
	/// </summary>
	public void ShareMe () 
	{
		// Reference of AndroidJavaObject class for intent
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");	
		
		// Reference of AndroidJavaObject class for intent
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		
		// call setAction method of the Intent object created
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		
		
		// Reference of AndroidJavaClass class for uriObject
		AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
		
		// Reference of AndroidJavaObject class for uriObject
		AndroidJavaObject uriObject =
			uriClass.CallStatic<AndroidJavaObject>("parse", "file:///sdcard/expl.jpg");
		
		// call putExtra method of the Intent object
		intentObject.Call<AndroidJavaObject>(
			"putExtra",
			intentClass.GetStatic<string>("EXTRA_STREAM"),
			uriObject
		);
		
		// call setType method of the Intent object
		intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");
		
		
		// Reference of AndroidJavaClass class for UnityPlayer
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		
		// Reference of AndroidJavaObject class for currentActivity
		AndroidJavaObject currentActivity = 
			unity.GetStatic<AndroidJavaObject> ("currentActivity");
		
		// call startActivity method of the currentActivity object among with the Intent object
		currentActivity.Call ("startActivity", intentObject);
	}
}
