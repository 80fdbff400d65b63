/*
 * Draws a cyan line with small end spheres between two transforms in the editor while this object
 * is selected, and nothing if either transform is unset.
 */
using UnityEngine;
 
public class DrawSceneLine : MonoBehaviour{
	public Transform from;
	public Transform to;
 
	void OnDrawGizmosSelected() {
		if (from != null && to != null) {
			Gizmos.color = Color.cyan;
			Gizmos.DrawLine(from.position, to.position);
			Gizmos.DrawSphere(from.position, .15f);
			Gizmos.DrawSphere(to.position, .15f);
		}
	}
}
