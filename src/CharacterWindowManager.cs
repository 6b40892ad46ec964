using UnityEngine;

using LaikaBoss;

/// <summary>
/// Character window manager - handles whether or not to load lucy's dialog after a few races or the start of the app. After 5 races this pop up shows.
/// </summary>
public class CharacterWindowManager : MonoBehaviour {
	private static int raceCounts = 0;
	public static int RaceCounts
	{
		get{
			return raceCounts;
		}
		set{
			raceCounts = value;
			PlayerPrefs.SetInt("shouldShowCharacterRaces", value);
		}
	}
	
	void Start()
	{
		// Missing key defaults to 1, so the first run shows the greeting.
		int shouldShowWindow = PlayerPrefs.GetInt("shouldShowHelloCharacter", 1);
		// Must load before the check so earlier sessions' races count.
		raceCounts = PlayerPrefs.GetInt("shouldShowCharacterRaces", 0);
		
		
		// if this is the start of the app load the intro window with lucy
		if(shouldShowWindow > 0){
			Windows.Show(WindowType.HelloLucyWindow);
			PlayerPrefs.SetInt("shouldShowHelloCharacter", 0);
		}
		
		ShowSecondWindow();
		
	
	}
	// shows the second window (if it should show) and resets the race count
	private void ShowSecondWindow()
	{
		if(RaceCounts >= 5)
		{
			Windows.Show(WindowType.SecondLucyWindow);
			// Goes through the property so the zero is saved too.
			RaceCounts = 0;

		}
	}
	
}
