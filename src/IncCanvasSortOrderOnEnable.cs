using UnityEngine;

/** Helping class to display canvas in right way **/
public class IncCanvasSortOrderOnEnable : MonoBehaviour {

	void OnEnable () {
		// Each enable adds one to the order and nothing lowers it.
		GetComponentInParent<Canvas>().sortingOrder += 1;
	}
}
