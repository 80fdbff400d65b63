/*
 * Shows one of nine instruction pages, each an animation object plus a caption. The current page
 * is stored in SaveManager's state as PosicionDeLaPaginaDeInstrucciones. Start resets it to 0,
 * FuncionCambiarPagina moves it by a step and saves it, and FuncionActivadoraAnimacion reads it
 * back to activate the matching Animacion object and hide the other eight.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorDeIntrucciones : MonoBehaviour 
{
	/// <summary>
	/// Animacion1 to Animacion9 belong to pages 0 to 8 in that order; all nine must be assigned,
	/// since every page touches each of them.
	/// </summary>
	public GameObject Animacion1;
	public GameObject Animacion2;
	public GameObject Animacion3;
	public GameObject Animacion4;
	public GameObject Animacion5;
	public GameObject Animacion6;
	public GameObject Animacion7;
	public GameObject Animacion8;
	public GameObject Animacion9;
	public Text texto;


	void Start()
	{
		// Written straight to the state rather than through FuncionPaginaInstrucciones, so the
		// screen opens on page 0.
		SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones = 0;
		FuncionActivadoraAnimacion ();
	}
	/// <summary>
	/// Arrow buttons: the next one passes 1, the previous one -1. The page stays within 0 to 8 and
	/// is saved before it is shown.
	/// </summary>
	public void FuncionCambiarPagina(int paso)
	{
		// Example: on page 8, paso 1 gives Clamp(9, 0, 8) = 8, so the last page stays shown; on
		// page 0, paso -1 stays at 0.
		SaveManager.instance.FuncionPaginaInstrucciones (Mathf.Clamp (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones + paso, 0, 8));
		FuncionActivadoraAnimacion ();
	}
	public void FuncionActivadoraAnimacion()
	{
		// Each branch sets the caption, activates one object and deactivates the other eight, so
		// one animation is visible; a page outside 0 to 8 matches no branch and leaves the
		// previous display unchanged.
		if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 0) 
		{
			texto.text = "Doble Salto";
			Animacion1.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 1)
		{
			texto.text = "Ataque Salto";
			Animacion2.SetActive (true);
			Animacion1.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}	
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 2)
		{
			texto.text = "Ataque Embestida";
			Animacion3.SetActive (true);
			Animacion2.SetActive (false);
			Animacion1.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 3)
		{
			texto.text = "Ataque Embestida contra Objeto";
			Animacion4.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion1.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 4)
		{
			// Page 4 shows Animacion5; the object number is the page number plus one.
			texto.text = "Ataque Pelota";
			Animacion5.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion1.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 5)
		{
			texto.text = "Esquivar";
			Animacion6.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion1.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 6)
		{
			texto.text = "Inmunidad al mal";
			Animacion7.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion1.SetActive (false);
			Animacion8.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 7)
		{
			texto.text = "Interactuar";
			Animacion8.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion1.SetActive (false);
			Animacion9.SetActive (false);
		}
		else if (SaveManager.instance.state.PosicionDeLaPaginaDeInstrucciones == 8)
		{
			// Page 8 is the upper bound kept by the clamp in FuncionCambiarPagina; adding a page
			// means raising that bound and adding a branch here.
			texto.text = "Andar en Cuerda";
			Animacion9.SetActive (true);
			Animacion2.SetActive (false);
			Animacion3.SetActive (false);
			Animacion4.SetActive (false);
			Animacion5.SetActive (false);
			Animacion6.SetActive (false);
			Animacion7.SetActive (false);
			Animacion8.SetActive (false);
			Animacion1.SetActive (false);
		}
	}
}
