/*
 * Each frame shows dl when INICIO.INTER[18] is 1 and hides it when 0; any other value leaves it
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Placa : MonoBehaviour
{
    public GameObject dl;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (INICIO.INTER[18] == 0)
            dl.SetActive(false);

        if (INICIO.INTER[18] == 1)
            dl.SetActive(true);
    }
}
