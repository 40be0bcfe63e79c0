/*
 * Gives each direct child sprite a light color and flips them on a one-second beat. Awake collects
 * the renderers, Start sets the first pattern, and Update toggles every light, so neighbouring
 * pairs swap colors each second.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class LightCtrl : MonoBehaviour
{
    // List of lights sprite renderer
    List<SpriteRenderer> sr;
    private float timer;
    private void Awake()
    {
        sr = new List<SpriteRenderer>();
        for (int i = 0; i < transform.childCount; i++)
        {
            sr.Add(transform.GetChild(i).GetComponent<SpriteRenderer>());
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        int value = 0;
        for (int i = 0; i < sr.Count; i++)
        {
            // value cycles 0 to 3, so six children become red, red, yellow, yellow, red, red.
            if (value == 0|| value == 1)
            {
                sr[i].material.color = Color.red;
            }
            else
            {
                sr[i].material.color = Color.yellow;
            }
            value++;
            if(value > 3)
            {
                value = 0;
            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Resetting to zero, rather than subtracting one, drops any time past the second.
        if (timer >= 1)
        {
            timer = 0;
            // Change Light
            foreach (var v in sr)
            {
                // Anything not exactly yellow turns yellow, so only the two starting colors
                // alternate.
                if (v.material.color == Color.yellow)
                {
                    v.material.color = Color.red;
                }
                else
                {
                    v.material.color= Color.yellow;
                }
            }
        }
    }
}
