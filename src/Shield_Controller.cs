/*
 * Shrinks a UI bar's height by 0.07 per second while play is allowed, clamps it at zero, and
 * destroys the parent object 12 seconds after start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Shield_Controller : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(12);
        Destroy(transform.parent.gameObject);
    }

    public virtual void Update()
    {
        if (Controller.can_play)
        {
            var scale = GetComponent<RectTransform>().localScale;
            // Starting from a y scale of 1, the bar would need about 14.3 seconds to empty, so the
            // 12-second destroy comes first, at about 0.16.
            scale.y = scale.y - (0.07f*Time.deltaTime);
            GetComponent<RectTransform>().localScale = scale;
        }

        if (!(GetComponent<RectTransform>().localScale.y > 0))
        {
            var scale = GetComponent<RectTransform>().localScale;
            scale.y = 0f;
            GetComponent<RectTransform>().localScale = scale;
        }
    }
}
