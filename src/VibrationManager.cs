using UnityEngine;

/// <summary>
/// Vibrates the phone: the duration goes to Android's vibrator service through the engine's Java
/// bridge.
/// </summary>
public static class VibrationManager {

	private static AndroidJavaObject vibrator;

	public static void Vibrate(long milliseconds){
		if(vibrator == null){
			AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			vibrator = activity.Call<AndroidJavaObject>("getSystemService", "vibrator");
		}
		vibrator.Call("vibrate", milliseconds);
	}//Vibrate
}//VibrationManager
