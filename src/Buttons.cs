/*
 * Button handler component whose methods are empty apart from the siren toggle, which flips a
 * shared static flag; Start looks up the player object by name.
 */
using System;
using UnityEngine;

[Serializable]
public class Buttons : MonoBehaviour
{
    public GameObject player;
    public bool right;
    public bool left;
    public bool up;
    public bool accelerate;
    public bool brake;
    [NonSerialized]
    public static bool siren;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
    }

    public virtual void Button_Turn_Right()
    {
    }

    public virtual void Button_Not_Turn_Right()
    {
    }

    public virtual void Button_Turn_Left()
    {
    }

    public virtual void Button_Not_Turn_Left()
    {
    }

    public virtual void Button_Turbo()
    {
    }

    public virtual void Accelerate_Start()
    {
    }

    public virtual void Accelerate_Stop()
    {
    }

    public virtual void Brake_Start()
    {
    }

    public virtual void Brake_Stop()
    {
    }

    public virtual void Button_Siren()
    {
        if (!siren) siren = true; else siren = false;
    }

    public virtual void Update()
    {
    }
}
