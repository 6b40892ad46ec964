/*
 * On click, sets the scene and race combos, then starts the race or shows the booster window.
 */
using UnityEngine;

public class StartRaceButton : MonoBehaviour
{
	public string scene;
	public bool  reload;

	void OnClick()
	{
		// With reload set, the scene field is overwritten with the current level.
		if (reload) scene = Application.loadedLevelName;
		Loading.sceneName =scene;
		Race.raceCombos = DataModel.PlayerInfo.raceCombos.Clone();

		if (VideoManager.CanShowVideo() == false)
		{
			DataModel.RaceManager.StartRace();
			Loading.LoadScene(scene);
			
		}
		else LaikaBoss.Windows.Show(LaikaBoss.WindowType.BoosterWindows);	
	}
}
