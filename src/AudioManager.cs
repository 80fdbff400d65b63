/*
 * One persistent AudioManager plays the game's music and sound effects, and each category has its
 * own AudioSource so sounds can overlap. Other scripts reach it through the static instance and
 * call one method per game event, which assigns a clip from the matching array, by fixed index or
 * random pick, and plays it on that source. SeleccionDeMusica picks music from the active scene's
 * build index, and SuicheMusica starts or pauses it. Mute state follows SaveManager's SinMusica
 * and SinSonido flags, and volumes cached in Start let player sounds be silenced and then
 * restored.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

	/// <summary>
	/// Each event method plays on one of these sources, so a new clip cuts off only what that same
	/// source was playing.
	/// </summary>
	public AudioSource Musica;
	public AudioSource Ambiente;
	public AudioSource Botones;
	public AudioSource SeleccionPersonaje;
	public AudioSource Sonidos;
	public AudioSource Finalizamiento;
	public AudioSource Salto;
	public AudioSource DañoAPersonaje;
	public AudioSource DañoAEnemigo;
	public AudioSource AtaquePelota;
	public AudioSource AtaqueEspecial;
	public AudioSource DañoAPersonajeVeneno;
	public AudioSource VozAlAtacar;
	public AudioSource VozAlImpactarPelota;
	public AudioSource LecturaDeBiblia;
	public AudioSource VozTrampolin;
	public AudioSource Dialogos;
	public AudioSource unodos;
	public AudioSource GanarOPerder;
	public AudioSource Caida;
	public AudioSource Lluvia;

	/// <summary>
	/// Methods index these arrays at fixed positions, so they need at least: ListaDeMusica 5,
	/// ListaDeSonidos 5, ListaDeBotones 3, ListaVozAlImpactarPelota 6, and 2 each for
	/// ListaDeSaltos, ListaDeFinalizacimiento, ListaDeDañosAPersonaje, ListaDeAtaquePelota and
	/// ListaVozAlAtacar; shorter arrays throw IndexOutOfRangeException when that sound is
	/// requested.
	/// </summary>
	public AudioClip[] ListaDeMusica;
	public AudioClip ListaDeAmbiente;
	public AudioClip[] ListaDeBotones;
	public AudioClip[] ListaDeSeleccionPersonaje;
	public AudioClip[] ListaDeSonidos;
	public AudioClip[] ListaDeFinalizacimiento;
	public AudioClip[] ListaDeSaltos;
	public AudioClip[] ListaDeDañosAPersonaje;
	public AudioClip[] ListaDeDañoAEnemigo;
	public AudioClip[] ListaDeAtaquePelota;
	public AudioClip ListaDeAtaqueEspecial;
	public AudioClip ListaDañoAPersonajeVeneno;
	public AudioClip[] ListaVozAlAtacar;
	public AudioClip[] ListaVozAlImpactarPelota;
	public AudioClip ListaVozAlLeerLaBiblia;
	public AudioClip ListaVozTrampolin;
	public AudioClip[] ListaDeDialogos;
	public AudioClip Sonidounodos;
	public AudioClip[] ListaGanarOPerder;
	public AudioClip SonidoCaida;
	public AudioClip SonidoLluvia;

	/// <summary>
	/// When true, SeleccionDeMusica skips the scene table and picks ListaDeMusica[3].
	/// </summary>
	public bool MusicaEspecial;
	/// <summary>
	/// SuicheMusica sets this true when it plays and false when it pauses, and DetenerMusica sets
	/// it false, so the next SuicheMusica call does the opposite.
	/// </summary>
	public bool MusicaActiva = false;

	public int Escena;

	/// <summary>
	/// Inspector volumes captured in Start; FuncionBajarVolumenAccionesJugador(false) copies them
	/// back, so Start must have run before that call.
	/// </summary>
	float  volumenDañoAPersonajeVeneno,
			volumenFinalizamiento,
			volumenSalto,
			volumenDañoAPersonaje,
			volumenDañoAEnemigo,
			volumenAtaqueEspecial,
			volumenAtaquePelota,
			volumenVozAlAtacar,
			volumenVozAlImpactarPelota,
			volumenLecturaDeBiblia,
			volumenVozTrampolin,
			volumenDialogos,
			volumenUnodos,
			volumenGanarOPerder,
			volumenCaida,
			volumenLluvia;

	int varialbeSalto;

	/// <summary>
	/// Global access point, set by the first AudioManager to wake.
	/// </summary>
	public static AudioManager instance
	{
		get;
		set;
	}

	void Awake()
	{
		// The first instance claims the singleton; any later copy destroys its own GameObject.
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}

		// Keeps this object alive across scene loads, so music and settings carry on between
		// scenes.
		DontDestroyOnLoad(this);
	}

	// Use this for initialization
	void Start()
	{
		volumenDañoAPersonajeVeneno = DañoAPersonajeVeneno.volume;
		volumenFinalizamiento = Finalizamiento.volume;
		volumenSalto = Salto.volume;
		volumenDañoAPersonaje = DañoAPersonaje.volume;
		volumenDañoAEnemigo = DañoAEnemigo.volume;
		volumenAtaqueEspecial = AtaqueEspecial.volume;
		volumenAtaquePelota = AtaquePelota.volume;
		volumenVozAlAtacar = VozAlAtacar.volume;
		volumenVozAlImpactarPelota = VozAlImpactarPelota.volume;
		volumenLecturaDeBiblia = LecturaDeBiblia.volume;
		volumenVozTrampolin = VozTrampolin.volume;
		volumenDialogos = Dialogos.volume;
		volumenUnodos = unodos.volume;
		volumenGanarOPerder = GanarOPerder.volume;
		volumenCaida = Caida.volume;
		volumenLluvia = Lluvia.volume;
	}
	void Update()
	{
		// Escena follows the active scene's build index every frame.
		Escena = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
	}
	public void SeleccionDeMusica()
	{
		// Read again because CanvasCinematografia.Start calls this in a newly loaded scene,
		// possibly before this object's Update has refreshed Escena.
		Escena = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
		print(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
		// Scene table: 3 gets clip 1; 2, 4 and 5 get clip 0; 6 to 12 get clip 2; above 12 gets
		// clip 4. Example: scene 10 takes ListaDeMusica[2] and starts rain. Scenes below 2 match
		// no branch and keep the previous clip and rain state. The clip is only assigned here;
		// playback starts through SuicheMusica.
		if (!MusicaEspecial)
		{
			if (Escena == 3)
			{
				Musica.clip = ListaDeMusica[1];
				Lluvia.Stop();
			}
			else if (Escena == 2 || Escena == 4 || Escena == 5)
			{
				Musica.clip = ListaDeMusica[0];
				Lluvia.Stop();
			}
			else if (Escena >= 6 && Escena <= 12)
			{
				Musica.clip = ListaDeMusica[2];
				if (Escena == 10) { Lluvia.clip = SonidoLluvia; Lluvia.Play(); } else { Lluvia.Stop(); }
			}
			else if (Escena > 12)
			{
				Musica.clip = ListaDeMusica[4];
				if (Escena == 16) { Lluvia.clip = SonidoLluvia; Lluvia.Play(); } else { Lluvia.Stop(); }
			}

		}
		else
		{
			// The special track keeps the same rain rule: rain only in scenes 10 and 16.
			Musica.clip = ListaDeMusica[3];
			if (Escena == 10 || Escena == 16) { Lluvia.clip = SonidoLluvia; Lluvia.Play(); } else { Lluvia.Stop(); }
		}

	}
	public void SeleccionDeAmbiente()
	{
		Ambiente.clip = ListaDeAmbiente;
		Ambiente.Play();
	}
	public void SuicheMusica()
	{
		// Flips the flag first and acts on the new value: from false it plays, from true it
		// pauses.
		MusicaActiva = !MusicaActiva;
		if (MusicaActiva)
		{
			Musica.Play();
		}
		else
		{
			Musica.Pause();
		}

	}
	public void DetenerMusica()
	{
		// Clearing MusicaActiva makes the next SuicheMusica call play rather than pause.
		Musica.Stop();
		MusicaActiva = false;
	}
	/* Aqui empieza a funcionar todas las funciones de audio */
	public void FuncionBotonBurbuja()
	{
		Botones.clip = ListaDeBotones[0];
		Botones.Play();
	}
	public void SonidoRecarga()
	{
		// ListaDeSonidos slots 1 to 4 back these four methods and slot 0 goes to SonidoEleccion;
		// all share the Sonidos source, so each cuts off the previous one.
		Sonidos.clip = ListaDeSonidos[1];
		Sonidos.Play();
	}
	public void SonidoEstrellaVictoria()
	{
		Sonidos.clip = ListaDeSonidos[2];
		Sonidos.Play();
	}
	public void RisaMalvada()
	{
		Sonidos.clip = ListaDeSonidos[3];
		Sonidos.Play();
	}
	public void RisaMalvada2()
	{
		Sonidos.clip = ListaDeSonidos[4];
		Sonidos.Play();
	}
	public void ToqueSuelo()
	{
		Caida.clip = SonidoCaida;
		Caida.Play();
	}
	public void SonidoVictoria()
	{
		Finalizamiento.clip = ListaDeFinalizacimiento[0];
		Finalizamiento.Play();
	}
	public void SonidoDerrota()
	{
		Finalizamiento.clip = ListaDeFinalizacimiento[1];
		Finalizamiento.Play();
	}
	/// <summary>
	/// personaje indexes ListaDeSeleccionPersonaje and must be in range. The character voice and
	/// ListaDeSonidos[0] play together on separate sources.
	/// </summary>
	public void SonidoEleccion(int personaje)
	{
		SeleccionPersonaje.clip = ListaDeSeleccionPersonaje[personaje];
		SeleccionPersonaje.Play();
		Sonidos.clip = ListaDeSonidos[0];
		Sonidos.Play();
	}
	public void OpcionesMusica()
	{
		// Applies the opposite of the SinMusica value read here (false mutes, true unmutes), then
		// calls SaveManager.funcionMusica in both branches; the flag is read before that call.
		if (!SaveManager.instance.state.SinMusica)
		{
			Musica.mute = true;
			SaveManager.instance.funcionMusica();
		}
		else
		{
			Musica.mute = false;
			SaveManager.instance.funcionMusica();
		}
	}
	public void VerificarMusica()
	{
		// Applies SinMusica as stored and only reads SaveManager, so repeated calls leave the
		// saved state alone.
		if (SaveManager.instance.state.SinMusica)
			Musica.mute = true;
		else
			Musica.mute = false;
	}
	public void OpcionesSonido()
	{
		// Same pattern as OpcionesMusica for the other 20 sources: a false SinSonido mutes them
		// all, a true one unmutes them, then funcionSonido is called. Musica is never touched
		// here, so music and effects mute separately.
		if (!SaveManager.instance.state.SinSonido)
		{
			Botones.mute = true;
			SeleccionPersonaje.mute = true;
			Sonidos.mute = true;
			Finalizamiento.mute = true;
			Salto.mute = true;
			DañoAPersonaje.mute = true;
			DañoAEnemigo.mute = true;
			AtaquePelota.mute = true;
			AtaqueEspecial.mute = true;
			Ambiente.mute = true;
			DañoAPersonajeVeneno.mute = true;
			VozAlAtacar.mute = true;
			VozAlImpactarPelota.mute = true;
			LecturaDeBiblia.mute = true;
			VozTrampolin.mute = true;
			Dialogos.mute = true;
			unodos.mute = true;
			GanarOPerder.mute = true;
			Caida.mute = true;
			Lluvia.mute = true;
			SaveManager.instance.funcionSonido();
		}
		else
		{
			Botones.mute = false;
			SeleccionPersonaje.mute = false;
			Sonidos.mute = false;
			Finalizamiento.mute = false;
			Salto.mute = false;
			DañoAPersonaje.mute = false;
			DañoAEnemigo.mute = false;
			AtaquePelota.mute = false;
			AtaqueEspecial.mute = false;
			Ambiente.mute = false;
			DañoAPersonajeVeneno.mute = false;
			VozAlAtacar.mute = false;
			VozAlImpactarPelota.mute = false;
			LecturaDeBiblia.mute = false;
			VozTrampolin.mute = false;
			Dialogos.mute = false;
			unodos.mute = false;
			GanarOPerder.mute = false;
			Caida.mute = false;
			Lluvia.mute = false;
			SaveManager.instance.funcionSonido();
		}
	}
	public void VerificarSonido()
	{
		// Mirror of OpcionesSonido that applies SinSonido as stored, without calling SaveManager.
		if (SaveManager.instance.state.SinSonido == true)
		{
			Botones.mute = true;
			SeleccionPersonaje.mute = true;
			Sonidos.mute = true;
			Finalizamiento.mute = true;
			Salto.mute = true;
			DañoAPersonaje.mute = true;
			DañoAEnemigo.mute = true;
			AtaquePelota.mute = true;
			AtaqueEspecial.mute = true;
			Ambiente.mute = true;
			DañoAPersonajeVeneno.mute = true;
			VozAlAtacar.mute = true;
			VozAlImpactarPelota.mute = true;
			LecturaDeBiblia.mute = true;
			VozTrampolin.mute = true;
			Dialogos.mute = true;
			unodos.mute = true;
			GanarOPerder.mute = true;
			Caida.mute = true;
			Lluvia.mute = true;
		}
		else
		{
			Botones.mute = false;
			SeleccionPersonaje.mute = false;
			Sonidos.mute = false;
			Finalizamiento.mute = false;
			Salto.mute = false;
			DañoAPersonaje.mute = false;
			DañoAEnemigo.mute = false;
			AtaquePelota.mute = false;
			AtaqueEspecial.mute = false;
			Ambiente.mute = false;
			DañoAPersonajeVeneno.mute = false;
			VozAlAtacar.mute = false;
			VozAlImpactarPelota.mute = false;
			LecturaDeBiblia.mute = false;
			VozTrampolin.mute = false;
			Dialogos.mute = false;
			unodos.mute = false;
			GanarOPerder.mute = false;
			Caida.mute = false;
			Lluvia.mute = false;
		}
	}
	public void FuncionSalto()
	{
		// Random.Range with int arguments excludes the maximum, so this picks slot 0 or 1.
		int numerodeSalto = UnityEngine.Random.Range(0, 2);
		Salto.clip = ListaDeSaltos[numerodeSalto];
		Salto.Play();
	}
	public void FuncionDañoAPersonaje()
	{
		int personaje = SaveManager.instance.state.PersonajeElegido;
		int randomdañoPersonaje = UnityEngine.Random.Range(0, 2);
		// Characters 0 and 1 get random slot 0 or 1; any other character value always uses slot 0.
		if (personaje == 0 || personaje == 1)
		{
			DañoAPersonaje.clip = ListaDeDañosAPersonaje[randomdañoPersonaje];
			DañoAPersonaje.Play();
		}
		else
		{
			DañoAPersonaje.clip = ListaDeDañosAPersonaje[0];
			DañoAPersonaje.Play();
		}

	}
	public void FuncionAtaquePelota()
	{
		if (SaveManager.instance.state.PersonajeElegido == 1)
		{
			AtaquePelota.clip = ListaDeAtaquePelota[1];
		}
		else
		{
			AtaquePelota.clip = ListaDeAtaquePelota[0];
		}

		AtaquePelota.Play();
	}
	public void FuncionDañoAEnemigo(int dato)
	{
		// dato must index ListaDeDañoAEnemigo. A voice follows only for dato 0 (attack voice) or 1
		// (impact voice) and only for characters 0 to 3; other values play the hit sound alone.
		// Example: character 2 with dato 1 plays ListaVozAlImpactarPelota[5].
		int randomdañoaenemigo = UnityEngine.Random.Range(0, 2);
		int personaje = SaveManager.instance.state.PersonajeElegido;
		DañoAEnemigo.clip = ListaDeDañoAEnemigo[dato];
		DañoAEnemigo.Play();
		if (personaje == 0)
		{
			if (dato == 0)
			{
				VozAlAtacar.clip = ListaVozAlAtacar[randomdañoaenemigo];
				VozAlAtacar.Play();
			}
			else if (dato == 1)
			{
				VozAlImpactarPelota.clip = ListaVozAlImpactarPelota[randomdañoaenemigo];
				VozAlImpactarPelota.Play();
			}

		}
		else if (personaje == 1)
		{	//Es zoneycos
			// Range(2, 4) gives slot 2 or 3, apart from character 0's slots 0 and 1.
			int zoneycosrandom = UnityEngine.Random.Range(2, 4);
			if (dato == 0)
			{
				VozAlAtacar.clip = ListaVozAlAtacar[randomdañoaenemigo];
				VozAlAtacar.Play();
			}
			else if (dato == 1)
			{
				VozAlImpactarPelota.clip = ListaVozAlImpactarPelota[zoneycosrandom];
				VozAlImpactarPelota.Play();
			}

		}
		else if (personaje == 3)
		{
			// Characters 3 and 2 use fixed slots: attack voice 1 for both, impact voice 4 or 5
			// respectively.
			if (dato == 0)
			{
				VozAlAtacar.clip = ListaVozAlAtacar[1];
				VozAlAtacar.Play();
			}
			else if (dato == 1)
			{
				VozAlImpactarPelota.clip = ListaVozAlImpactarPelota[4];
				VozAlImpactarPelota.Play();
			}
		}
		else if (personaje == 2)
		{
			if (dato == 0)
			{
				VozAlAtacar.clip = ListaVozAlAtacar[1];
				VozAlAtacar.Play();
			}
			else if (dato == 1)
			{
				VozAlImpactarPelota.clip = ListaVozAlImpactarPelota[5];
				VozAlImpactarPelota.Play();
			}
		}

	}
	public void FuncionAtaqueEspecial()
	{
		AtaqueEspecial.clip = ListaDeAtaqueEspecial;
		AtaqueEspecial.Play();
	}
	public void FuncionAgarrar()
	{
		Botones.clip = ListaDeBotones[1];
		Botones.Play();
	}
	public void FuncionAccionar()
	{
		Botones.clip = ListaDeBotones[2];
		Botones.Play();
	}
	public void FuncionVeneno()
	{
		DañoAPersonajeVeneno.clip = ListaDañoAPersonajeVeneno;
		DañoAPersonajeVeneno.Play();
	}
	public void FuncionBajarVolumenAccionesJugador(bool Suiche)
	{
		// true sets 14 player-related sources to volume 0 and false restores the cached values;
		// Musica, Ambiente, Botones, SeleccionPersonaje, Sonidos, Caida and Lluvia keep their
		// volume either way.
		if (Suiche)
		{
			DañoAPersonajeVeneno.volume = 0;
			Finalizamiento.volume = 0;
			Salto.volume = 0;
			DañoAPersonaje.volume = 0;
			DañoAEnemigo.volume = 0;
			AtaqueEspecial.volume = 0;
			AtaquePelota.volume = 0;
			VozAlAtacar.volume = 0;
			VozAlImpactarPelota.volume = 0;
			LecturaDeBiblia.volume = 0;
			VozTrampolin.volume = 0;
			Dialogos.volume = 0;
			unodos.volume = 0;
			GanarOPerder.volume = 0;
		}
		else
		{
			DañoAPersonajeVeneno.volume = volumenDañoAPersonajeVeneno;
			Finalizamiento.volume = volumenFinalizamiento;
			Salto.volume = volumenSalto;
			DañoAPersonaje.volume = volumenDañoAPersonaje;
			DañoAEnemigo.volume = volumenDañoAEnemigo;
			AtaquePelota.volume = volumenAtaquePelota;
			AtaqueEspecial.volume = volumenAtaqueEspecial;
			VozAlAtacar.volume = volumenVozAlAtacar;
			VozAlImpactarPelota.volume = volumenVozAlImpactarPelota;
			LecturaDeBiblia.volume = volumenLecturaDeBiblia;
			VozTrampolin.volume = volumenVozTrampolin;
			Dialogos.volume = volumenDialogos;
			unodos.volume = volumenUnodos;
			GanarOPerder.volume = volumenGanarOPerder;
		}
	}
	public void FuncionGenero()
	{
		int personaje = SaveManager.instance.state.PersonajeElegido;
		// Characters 0 and 1 keep pitch near 1 (1.1 for impact voice and reading, 1.2 for unodos);
		// other characters raise most voices to 1.4 and the impact voice to 1.2. Pitch is only set
		// here, so it stays until this runs again.
		if (personaje == 0 || personaje == 1)
		{
			Salto.pitch = 1f;
			DañoAPersonaje.pitch = 1f;
			VozAlAtacar.pitch = 1f;
			VozAlImpactarPelota.pitch = 1.1f;
			LecturaDeBiblia.pitch = 1.1f;
			VozTrampolin.pitch = 1f;
			Dialogos.pitch = 1f;
			unodos.pitch = 1.2f;
			GanarOPerder.pitch = 1f;
		}
		else
		{
			Salto.pitch = 1.4f;
			DañoAPersonaje.pitch = 1.4f;
			VozAlAtacar.pitch = 1.4f;
			LecturaDeBiblia.pitch = 1.4f;
			VozAlImpactarPelota.pitch = 1.2f;
			VozTrampolin.pitch = 1.4f;
			Dialogos.pitch = 1.4f;
			unodos.pitch = 1.4f;
			GanarOPerder.pitch = 1.4f;
		}
	}
	public void FuncionLecturaBiblia(bool reproducir)
	{
		// true restarts the reading clip from its beginning; false stops it wherever it is.
		if (reproducir)
		{
			LecturaDeBiblia.clip = ListaVozAlLeerLaBiblia;
			LecturaDeBiblia.Play();
		}
		else
		{
			LecturaDeBiblia.Stop();
		}

	}
	public void FuncionUnoDos(bool reproducir)
	{
		if (reproducir)
		{
			unodos.clip = Sonidounodos;
			unodos.Play();
		}
		else
		{
			unodos.Stop();
		}
	}
	/// <summary>
	/// dialogo must be a valid index into ListaDeDialogos.
	/// </summary>
	public void FuncionDialogos(int dialogo)
	{
		Dialogos.clip = ListaDeDialogos[dialogo];
		Dialogos.Play();
	}
	public void FuncionSaltoTrampolin()
	{
		VozTrampolin.clip = ListaVozTrampolin;
		VozTrampolin.Play();
	}
	public void FuncionGanarOperder(int clip)
	{
		// clip must be a valid index into ListaGanarOPerder; this source is separate from
		// Finalizamiento, so both can sound at once.
		GanarOPerder.clip = ListaGanarOPerder[clip];
		GanarOPerder.Play();
	}


}
