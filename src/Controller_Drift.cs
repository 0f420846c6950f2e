/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Controller_Drift : MonoBehaviour
{
}
