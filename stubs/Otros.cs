// Stand-ins for the rest of the outside code the scripts call: Unity Analytics (records each event),
// the CnControls touch joystick (axes and buttons that whoever drives the game sets), the Google
// Android interfaces that src/Com names, and LayBombs from the engine's 2D platformer sample.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> eventos = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            eventos.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
            return AnalyticsResult.Ok;
        }
    }
}

namespace CnControls
{
    /// <summary>
    /// GetButtonDown and GetButtonUp are true only in the frame of the press or release.
    /// </summary>
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        static readonly HashSet<string> presionados = new HashSet<string>();
        static readonly HashSet<string> bajados = new HashSet<string>();
        static readonly HashSet<string> subidos = new HashSet<string>();

        public static float GetAxis(string axisName) { return ejes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static bool GetButton(string buttonName) { return presionados.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return bajados.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return subidos.Contains(buttonName); }

        public static void FijarEje(string eje, float valor) { ejes[eje] = valor; }

        public static void Presionar(string boton)
        {
            presionados.Add(boton);
            bajados.Add(boton);
        }

        public static void Soltar(string boton)
        {
            presionados.Remove(boton);
            subidos.Add(boton);
        }

        internal static void FinDeCuadro()
        {
            bajados.Clear();
            subidos.Clear();
        }

        internal static void Reiniciar()
        {
            ejes.Clear();
            presionados.Clear();
            FinDeCuadro();
        }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Status
    {
    }

    public interface PendingResult<R>
    {
    }

    public interface GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResultObject
    {
    }
}

public class LayBombs : MonoBehaviour
{
    public int bombCount;
}
