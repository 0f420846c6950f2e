/*
 * Reloads the saved siren state on start, then checks every 0.2 seconds and shows the renderer
 * only while the siren is 1 and play is allowed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Siren : MonoBehaviour
{
    public virtual void Start()
    {
        Button_Siren.siren = PlayerPrefs.GetInt("siren");
        StartCoroutine(Check_Siren());
    }

    public virtual IEnumerator Check_Siren()
    {
        for(;;)
        {
            if (Button_Siren.siren == 1 && Controller.can_play)
                GetComponent<Renderer>().enabled = true;
            else
                GetComponent<Renderer>().enabled = false;

            yield return new WaitForSeconds(0.2f);
        }
    }
}
