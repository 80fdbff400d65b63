/*
 * Keeps exactly one poder object active, switching between the first two when the CnControls
 * Cambio button is pressed. Refill restores full ammunition on any active entry.
 */
using UnityEngine;

public class poderesManager : MonoBehaviour
{
    public GameObject [] poder;
    public int PoderActual;
    public GameObject poder1;
    
    void Start()
    {
        PoderActual = 0;
        CambioPoder();
    }

    void Update()
    {
        // Only indices 0 and 1 are toggled, whatever the array length.
        if (CnControls.CnInputManager.GetButtonDown("Cambio") && PoderActual == 0)
        {
            PoderActual = 1;
            CambioPoder();
        }
        else if (CnControls.CnInputManager.GetButtonDown("Cambio") && PoderActual == 1)
        {
            PoderActual = 0;
            CambioPoder();
        }
    }

    void CambioPoder()
    {
        // Example: with PoderActual 1 and three entries, only poder[1] stays active.
        for(int i=0; i < poder.Length; i++)
        {
            if(i == PoderActual)
            {
                poder[i].SetActive(true);
            }
            else
            {
                poder[i].SetActive(false);
            }
        }
    }

    void Refill()
    {
        for(int i =0; i< poder.Length; i++)
        {
            // Every active entry must carry a Poderes component, since it is read without a check.
            if(poder[i].activeSelf == true)
            {
                Poderes poderes = poder[i].GetComponent<Poderes>();
                poderes.Municiones = poderes.MunicionMaxima;
            }
        }
    }
}
