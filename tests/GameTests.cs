/*
 * Builds the scene once and shares it and the SoundManager across every test, so state left by one
 * test carries into the next. The tests check channel reuse and looping in the sound manager, the
 * end screen's texts, title sprite, sort order and button processes, that registering characters
 * keeps their sound setups, and where analytics events are printed.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Static initializers run in textual order, so the scene exists before SoundManager.Instance
	/// is read.
	/// </summary>
	static readonly ScreenEndBattle screen = Program.LoadScene ();
	static readonly SoundManager sound = SoundManager.Instance;

	[Fact]
	public void SoundPlaysOnIdleChannels () {
		// Objects are found in creation order, so this is the first source added by LoadScene.
		AudioSource first = Object.FindObjectOfType<AudioSource> ();
		AudioClip hit = new AudioClip ();
		sound.PlaySoundIfNotPlaying (sound.musicGame);
		sound.PlaySoundIfNotPlaying (sound.musicGame);
		sound.PlaySound (null);
		sound.PlaySound (hit);
		sound.PlaySound (hit);
		sound.PlaySoundIfNotPlaying (sound.musicMenu);
		// Music requested twice while already playing is expected to stay looping on the first
		// channel.
		Assert.True (first.loop);
		sound.StopSound (sound.musicGame);
		sound.PlaySoundIfNotPlaying (hit);
		sound.PlaySound (hit, 0.5f);
		// Once the music stops, the first channel is expected to be reused for the one-shot hit at
		// half volume.
		Assert.True (first.clip == hit && !first.loop && first.volume == 0.5f);
	}

	[Fact]
	public void EndScreenAndButtons () {
		Assert.Equal ("YOU WIN! 150", Program.Show (screen, true));
		Assert.Same (screen.status[0], screen.statusTitle.sprite);
		Assert.Equal ("YOU LOSE! 20", Program.Show (screen, false));
		Assert.Same (screen.status[1], screen.statusTitle.sprite);
		// Each Show sends OnEnable to every panel component, so after two calls the canvas found
		// up the parent chain is expected at 2.
		Assert.Equal (2, screen.GetComponentInParent<Canvas> ().sortingOrder);
		screen.ToMenu ();
		Assert.Equal (MainManager.GameProcess.GameToMenu, MainManager.Instance.process);
		screen.Replay ();
		Assert.Equal (MainManager.GameProcess.Replay, MainManager.Instance.process);
	}

	[Fact]
	public void RegisterKeepsSoundSetups () {
		AFCharacterData player = Program.Add<AFCharacterData> (), enemy = Program.Add<AFCharacterData> ();
		enemy.soundSetup = Program.Add<AFCharacterSound> ();
		sound.RegisterPlayerAndEnemy (player, enemy);
		// A character without a sound setup leaves the player's entry null.
		Assert.True (sound.playerSound == null && sound.enemySound == enemy.soundSetup);
	}

	[Fact]
	public void EventGoesToAdapterOnceInScene () {
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		screen.pSetEventStr ("a");
		// Before an adapter exists, events go to the Flurry singleton; afterwards they are
		// expected at the adapter.
		Program.Add<LANRIDORFlurryAdapter> ();
		screen.pSetEventStr ("b");
		Assert.Equal ("Flurry: a\nFlurry adapter: b\n", output.ToString ());
	}
}
