/*
 * Pauses and resumes a hoMove follower from a front trigger. It holds while another car, the
 * player or a red light is inside, and releases when they leave or the light turns yellow or
 * green. The signal colour is read from whichever S_Light entry of the collider's trafic_3_Signle
 * is active in the hierarchy.
 */
using UnityEngine;



public class Car_Fornt : MonoBehaviour {
    public hoMove object_Ho_Move;
    // Use this for initialization
    void Start()
    {


    }
    void resume()
    {

        object_Ho_Move.Resume();

    }
    /// <summary>
    /// Runs on every physics step while overlapping, so a light changing from red to green resumes
    /// the car without it leaving the trigger.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Other_Car")
        {
            object_Ho_Move.Pause();

        }

        else if (col.gameObject.tag == "Player")
        {
            object_Ho_Move.Pause();

        }
        else if (col.gameObject.tag == "Red_signel" && col.gameObject.GetComponent<trafic_3_Signle>().S_Light[0].activeInHierarchy == true)  //red
        {
            object_Ho_Move.Pause();

        }
        else if (col.gameObject.tag == "Red_signel" && col.gameObject.GetComponent<trafic_3_Signle>().S_Light[1].activeInHierarchy == true) //yellow
        {
            object_Ho_Move.Resume();

        }
        else if (col.gameObject.tag == "Red_signel" && col.gameObject.GetComponent<trafic_3_Signle>().S_Light[2].activeInHierarchy == true) //green
        {
            object_Ho_Move.Resume();

        }
        else
        {

        }

    }
    /// <summary>
    /// Leaving a signal resumes the car only when red is not showing; leaving during red keeps it
    /// paused.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Other_Car")
        {
            object_Ho_Move.Resume();
        }
        else if (col.gameObject.tag == "Player")
        {
            object_Ho_Move.Resume();

        }

        else if (col.gameObject.tag == "Red_signel" && col.gameObject.GetComponent<trafic_3_Signle>().S_Light[0].activeInHierarchy == false)
        {
            object_Ho_Move.Resume();

        }

    }

    // Update is called once per frame
    void Update()
    {

    }




}
