/*
 * Empty component a character's data can reference as its sound setup.
 */
using UnityEngine;

public class AFCharacterSound : MonoBehaviour {
}
