using UnityEngine;

/// <summary>
/// A power that poderesManager switches between; Refill fills Municiones up to MunicionMaxima.
/// </summary>
public class Poderes : MonoBehaviour
{
    public int Municiones;
    public int MunicionMaxima;
}
