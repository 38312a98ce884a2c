/*
 * Keeps the last battle result, the reward for a win or a loss, and the next requested process.
 * Instance searches the scene on every read.
 */
using UnityEngine;

public class MainManager : MonoBehaviour {

	public bool playerWonBattle;
	public int winMoney, loseMoney;
	public GameProcess process;

	public enum GameProcess { Replay, GameToMenu }

	public static MainManager Instance {
		get { return FindObjectOfType<MainManager> (); }
	}

	/// <summary>
	/// With winMoney 150 and loseMoney 20, a won battle returns 150 and a lost one 20.
	/// </summary>
	public int EndBattleMoney () {
		return playerWonBattle ? winMoney : loseMoney;
	}

	public void GoToProcess (GameProcess p) {
		process = p;
	}
}
