/*
 * Fills the end-of-battle screen from MainManager each time it is enabled: the win or lose text,
 * sprite and reward amount. It also forwards button actions to MainManager and event strings to a
 * Flurry adapter or singleton.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenEndBattle : MonoBehaviour {

	public Text winOrLose;
	public Text rewardText;
	public Image statusTitle;
	public Sprite[] status;

	/// <summary>
	/// Prefers an adapter found in the scene and uses the LANRIDORFlurry singleton only when the
	/// scene has none.
	/// </summary>
	public void pSetEventStr (string str){
		LANRIDORFlurryAdapter flurryAdapter = FindObjectOfType<LANRIDORFlurryAdapter>();
		if (flurryAdapter != null)
			flurryAdapter.pSetEventStr (str);
		else
			LANRIDORFlurry.Instance.pSetEventStr (str);
	}

	void OnEnable () {
		winOrLose.text = !MainManager.Instance.playerWonBattle ? "YOU LOSE!" : "YOU WIN!";
		statusTitle.sprite = !MainManager.Instance.playerWonBattle ? status[1] : status[0];
		rewardText.text = MainManager.Instance.EndBattleMoney ().ToString ();
	}

	public void Replay () {
		MainManager.Instance.GoToProcess (MainManager.GameProcess.Replay);
	}

	public void ToMenu () {
		MainManager.Instance.GoToProcess (MainManager.GameProcess.GameToMenu);
	}
}
