/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Shield_Trigger : MonoBehaviour
{
}
