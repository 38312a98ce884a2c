/*
 * Holds a character's sound setup component, which may be left unset.
 */
using UnityEngine;

public class AFCharacterData : MonoBehaviour {

	public AFCharacterSound soundSetup;
}
