/*
 * Escape hides the last open window, or opens the exit window when there is none.
 */
using UnityEngine;

public class MainMenuBackButton  : MonoBehaviour{

	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Window lastWindow = LaikaBoss.Windows.GetLastWindow();

			if (lastWindow == null) LaikaBoss.Windows.Show(LaikaBoss.WindowType.ExitWindow);
			else lastWindow.Hide(0f);
		}
	}

}
