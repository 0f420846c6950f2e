/*
 * Swaps the main camera and controls for a second camera during a short sequence that spawns one
 * to three randomly chosen passenger prefabs at the creator point, then swaps back. Other code
 * asks for the swap by setting the static change_camera flag, and Update consumes that flag and
 * starts the Change_Camera coroutine. Start resets both static fields because static values
 * survive scene reloads.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Camera_Controller : MonoBehaviour
{
    [NonSerialized]
    public static bool change_camera;

    public GameObject camera_01;
    public GameObject camera_02;
    public GameObject controls;
    public Transform[] passenger;
    /// <summary>
    /// Exclusive upper bound for the random index into passenger: with the default of 1, only
    /// passenger[0] is ever chosen, and the value must not exceed passenger.Length.
    /// </summary>
    public int passenger_qty = 1;
    public GameObject player;
    public GameObject passenger_creator;

    [NonSerialized]
    public static int camera_obj = 1;
    public void Start()
    {
        camera_obj = 1;
        change_camera = false;
        player = GameObject.Find("Player_Object");
        camera_01.SetActive(true);
        camera_02.SetActive(false);
        controls.SetActive(true);
        passenger_creator = GameObject.Find("Passenger_Creator");
    }
    public void Update()
    {
        if (change_camera)
        {
            // The flag is cleared before the coroutine starts, so each request starts the sequence
            // once rather than once per frame.
            change_camera = false;
            StartCoroutine(Change_Camera());    
        }       
    }
    public IEnumerator Change_Camera()
    {
        camera_01.SetActive(false);
        camera_02.SetActive(true);
        controls.SetActive(false);
        // The spawned passenger takes the creator's world x and z as its local position and keeps
        // the prefab's own y.
        Transform passenger_obj_01 = Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
        Vector3 position_01 = passenger_obj_01.transform.localPosition;
        position_01.x = passenger_creator.transform.position.x;
        passenger_obj_01.transform.localPosition = position_01;
        position_01 = passenger_obj_01.transform.localPosition;
        position_01.z = passenger_creator.transform.position.z;
        passenger_obj_01.transform.localPosition = position_01;
        yield return new WaitForSeconds(0.2f);
        // Range(1, 10) returns 1 to 9, so the values 1 to 5 spawn a second passenger, which is a
        // 5-in-9 chance.
        if (UnityEngine.Random.Range(1, 10) < 6)
        {
            Transform passenger_obj_02 = Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
            Vector3 position_02 = passenger_obj_02.transform.localPosition;
            position_02.x = passenger_creator.transform.position.x;
            passenger_obj_02.transform.localPosition = position_02;
            position_02 = passenger_obj_02.transform.localPosition;
            position_02.z = passenger_creator.transform.position.z;
            passenger_obj_02.transform.localPosition = position_02;  
        }       
        yield return new WaitForSeconds(0.2f);
        if (UnityEngine.Random.Range(1, 10) < 6)
        {
            Transform passenger_obj_03 = Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
            Vector3 position_03 = passenger_obj_03.transform.localPosition;
            position_03.x = passenger_creator.transform.position.x;
            passenger_obj_03.transform.localPosition = position_03;
            position_03 = passenger_obj_03.transform.localPosition;
            position_03.z = passenger_creator.transform.position.z;
            passenger_obj_03.transform.localPosition = position_03;  
        }       
        // The whole sequence lasts 0.2 + 0.2 + 2 = 2.4 seconds before the main camera and controls
        // come back.
        yield return new WaitForSeconds(2f);
        camera_01.SetActive(true);
        camera_02.SetActive(false);
        controls.SetActive(true);
    }
}
