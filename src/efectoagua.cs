/*
 * Bobs the surface of a BuoyancyEffector2D up and down around its starting level on every physics
 * step.
 */
using UnityEngine;

public class efectoagua : MonoBehaviour {

	private BuoyancyEffector2D buoyancy;
	private float level;
	public float velocidad =  0.2f;
	public float rango = 1f;

	// Use this for initialization
	void Start () {
		buoyancy = GetComponent<BuoyancyEffector2D>();
		level = buoyancy.surfaceLevel;

	}
	
	void FixedUpdate () {
		// The amplitude is rango × 0.5 × 5 and the period is 1 / velocidad, so the defaults swing
		// ±2.5 around level every 5 s; the negated time flips the sign of the sine.
		float value = level - ((rango *0.5f) * (Mathf.Sin((Mathf.PI*2) * velocidad*-Time.fixedTime)*5) );
		buoyancy.surfaceLevel = value;

	}
}
