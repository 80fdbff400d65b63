/*
 * Resets the time scale to 1 on wake, and exposes calls that play its audio and load scene index
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LogoIntro : MonoBehaviour {

	private AudioSource audi;

	void Awake(){
		Time.timeScale = 1;
		audi = GetComponent<AudioSource> ();

	}
		
	public void PasarALaSiguienteScena(){
		SceneManager.LoadScene(1);
	}

	public void Sonido(){
		audi.Play ();
	}

}
