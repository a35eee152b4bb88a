/*
 * Keeps a two-piece path endless: when this object's trigger enters one piece's collider, the
 * other piece jumps to that piece's end marker, and a one-second cooldown blocks another jump.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class InfinitePath : MonoBehaviour
{
    public GameObject path1, path2, end1, end2;
    bool swapPending;

    // Start is called before the first frame update
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        path1 = GameObject.FindGameObjectWithTag("Path1");
        path2 = GameObject.FindGameObjectWithTag("Path2");
        end1 = GameObject.FindGameObjectWithTag("End1");
        end2 = GameObject.FindGameObjectWithTag("End2");
    }

    private void OnTriggerEnter(Collider other)
    {
        // Both branches check swapPending, so repeat trigger contacts during the cooldown move
        // nothing.
        if (other.gameObject.tag == "ColliderPath1" && swapPending != true)
        {
            swapPending = true;
            path2.transform.position = end1.transform.position;
            StartCoroutine(kill_time());
        }
        else if (other.gameObject.tag == "ColliderPath2" && swapPending != true)
        {
            swapPending = true;
            path1.transform.position = end2.transform.position;
            StartCoroutine(kill_time());
        }
    }

    IEnumerator kill_time()
    {
        // Clearing the flag after one second re-enables the next swap.
        yield return new WaitForSeconds(1);
        swapPending = false;
    }
}
