/*
 * Shows a rate-us window until the player declines or opens the store page, and remembers that
 * choice in PlayerPrefs across sessions.
 */
using UnityEngine;

public class RateMeController : MonoBehaviour {

	public static RateMeController Instance{get;private set;}
	public string iosAppID = "0";
	public string googleAppID = string.Empty;


	private const string RATE_CANCELLED = "rateCancelled";
	
	public static bool RateCancelled{
		get{return PlayerPrefs.GetInt(RATE_CANCELLED,0) == 1;}
	}
	
	void Awake(){
		Instance = this;
	}
	
	void Start () {
		// An empty Android ID falls back to the bundle identifier, so Start must run before
		// OpenURL builds the store link.
		if(string.IsNullOrEmpty(googleAppID)){
			googleAppID = BundleUtilities.BundleIdentifier;
		}
	}
	
	public void Decline(){
		PlayerPrefs.SetInt(RATE_CANCELLED,1);
	}
	
	public void OpenURL(){
		Decline();
		string url = "market://details?id="+googleAppID;
		
		Application.OpenURL(url);
	}
	
	
	public void TryToShowRate(){
		if(RateCancelled){
			return;
		}
		LaikaBoss.Windows.Show(LaikaBoss.WindowType.RateUs);
	
	}

}
