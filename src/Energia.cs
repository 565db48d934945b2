/*
 * Carries cas2, a static flag that other scripts set and clear.
 */
using System;
using UnityEngine;

[Serializable]
public class Energia : MonoBehaviour
{
   [NonSerialized]
   public static bool cas2;
}
