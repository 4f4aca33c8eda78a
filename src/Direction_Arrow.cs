/*
 * Blinks white_ on and off every half second, starting hidden. White_true and White_false each
 * schedule the other with Invoke, so the cycle repeats without using Update.
 */
using UnityEngine;

public class Direction_Arrow : MonoBehaviour
{
    public GameObject white_;

    void Start()
    {
        white_.SetActive(false);
        Invoke("White_true",0.5f);
    }
    void White_true()
    {
        white_.SetActive(true);
        Invoke("White_false",0.5f);
    }
    void White_false()
    {
        white_.SetActive(false);
        Invoke("White_true",0.5f);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
