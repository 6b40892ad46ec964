/*
 * Shows and hides a wait window and an OK dialog through LaikaBoss.Windows, keeping a reference to
 * each so the previous one is hidden first.
 */
using UnityEngine;

public class GUIWaiter : MonoBehaviour {

	public static GUIWaiter Instance{get;private set;}
	private Window waitWindow;
	private Window errorWindow;

	void Awake()
	{
		Instance = this;
	}

	public void ShowLoading()
	{
		CloseLoading();
		waitWindow = LaikaBoss.Windows.Show(LaikaBoss.WindowType.WaitWindow);
	}
	
	public void CloseLoading()
	{
		if (waitWindow != null) waitWindow.Hide();
	}
	
	public void ShowDialog()
	{
		// The loading window is hidden before the dialog opens.
		CloseLoading();
		CloseDialog();
		errorWindow = LaikaBoss.Windows.Show(LaikaBoss.WindowType.OkWindow);
	}

	public void CloseDialog()
	{
		if (errorWindow != null) errorWindow.Hide();
	}
}
