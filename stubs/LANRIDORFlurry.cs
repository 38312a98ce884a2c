// Plain stand-in for the Flurry analytics plug-in: prints events, sends none.
using System;

public class LANRIDORFlurry {
	public static readonly LANRIDORFlurry Instance = new LANRIDORFlurry ();

	public void pSetEventStr (string str) {
		Console.WriteLine ("Flurry: " + str);
	}
}

public class LANRIDORFlurryAdapter : UnityEngine.MonoBehaviour {
	public void pSetEventStr (string str) {
		Console.WriteLine ("Flurry adapter: " + str);
	}
}
