/*
 * After 0.1 seconds, spawns one random vehicle prefab at this position if play is allowed.
 * Create_Challenger separately spawns a random challenger here and marks a challenger as active in
 * Challengers_Controller.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Vehicle_Creator : MonoBehaviour
{
    public bool created;
    public GameObject[] @object;
    public int object_qty = 1;
    public GameObject[] challenger_obj;
    public int challenger_qty = 1;
    public GameObject player;
    public bool challenger;

    public virtual IEnumerator Start()
    {
        created = false;
        yield return new WaitForSeconds(0.1f);
        // created is cleared just before the check, so whether a vehicle spawns depends only on
        // can_play at that moment.
        created = false;

        if (Controller.can_play && !created)
        {
            created = true;
            var clone_01 = Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]);
            clone_01.transform.position = transform.position;
        }
    }

    public virtual void Create_Challenger()
    {
        Challengers_Controller.challenger_active = true;
        var challenger_clone = Instantiate(challenger_obj[UnityEngine.Random.Range(0, challenger_qty)]);
        challenger_clone.transform.position = transform.position;
    }
}
