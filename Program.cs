/*
 * Builds a small scene for the end-of-battle screen. It contains a MainManager with win and loss
 * rewards, and a SoundManager with two music clips and two child audio sources. It also contains a
 * canvas panel holding the screen, which is wired to two texts, a title image and two sprites.
 * Show records the battle result, sends OnEnable to the panel's components and returns both texts
 * joined by a space.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static T Add<T> () where T : Component, new () {
		return new GameObject ().AddComponent<T> ();
	}

	public static ScreenEndBattle LoadScene () {
		MainManager main = Add<MainManager> ();
		main.winMoney = 150;
		main.loseMoney = 20;
		SoundManager sound = Add<SoundManager> ();
		sound.musicGame = new AudioClip ();
		sound.musicMenu = new AudioClip ();
		// Both sources are parented to the sound object before Awake is sent, so they already
		// exist when it runs.
		Add<AudioSource> ().transform.parent = sound.transform;
		Add<AudioSource> ().transform.parent = sound.transform;
		sound.gameObject.SendMessage ("Awake");
		GameObject panel = new GameObject ();
		// The panel sits under the canvas, so a parent search from the screen reaches the Canvas.
		panel.transform.parent = Add<Canvas> ().transform;
		panel.AddComponent<IncCanvasSortOrderOnEnable> ();
		ScreenEndBattle screen = panel.AddComponent<ScreenEndBattle> ();
		screen.winOrLose = Add<Text> ();
		screen.rewardText = Add<Text> ();
		screen.statusTitle = Add<Image> ();
		screen.status = new[] { new Sprite (), new Sprite () };
		return screen;
	}

	public static string Show (ScreenEndBattle screen, bool won) {
		MainManager.Instance.playerWonBattle = won;
		screen.gameObject.SendMessage ("OnEnable");
		return screen.winOrLose.text + " " + screen.rewardText.text;
	}

	static void Main (string[] args) {
		// Any first argument other than exactly "win" shows the losing result.
		System.Console.WriteLine (Show (LoadScene (), args[0] == "win"));
	}
}
