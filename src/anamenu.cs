/*
 * Waits 2.4 seconds after the scene starts, then loads the scene named anamenuiki.
 */
using UnityEngine;
using System.Collections;

public class anamenu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(Example());
    }

    private IEnumerator Example()
    {
        yield return new WaitForSeconds(2.4f);
       Application.LoadLevel("anamenuiki");
    }
}
