/*
 * Drives a NavMesh agent around a looping circuit of waypoints, taken from the children of a
 * manager transform, and halts it while the player is in its trigger. Awake caches the waypoints,
 * agent, horn and tyre animation, and records the agent's configured speed. Each frame, Update
 * steers toward the current waypoint and moves to the next one when the car is close, wrapping
 * back to the first. When the player enters, speed drops to zero, the headlight turns on and the
 * horn sounds. When the player leaves, Run is scheduled ten seconds later; it restores the cached
 * speed, turns the light and horn off and restarts the tyre animation.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(NavMeshAgent))]
public class AI_Cars : MonoBehaviour {

    public Transform ms_wayPointManager;

    [Header("Assign HeadLight Main")]
    public GameObject HeadLightMain;

    private Transform[] ms_allPoints;

    private int ms_currentPoint;

    private NavMeshAgent ms_agent;

    private AudioSource ms_horn;   

    private float ms_agentSpeed;

    private Animation ms_tyreAnim;
  
    void Awake () {

        // Waypoint order follows sibling order under the manager, and the array is fixed here, so
        // children added later are not visited.
        ms_allPoints = new Transform[ms_wayPointManager.childCount];
        for (int i = 0; i < ms_allPoints.Length; i++)
        {
            ms_allPoints[i] = ms_wayPointManager.GetChild(i);
        }

        ms_agent = GetComponent<NavMeshAgent>();

        HeadLightMain.SetActive(false);

        ms_horn = GetComponent<AudioSource>();

        // Kept so that Run can put back the speed the agent had before OnTriggerEnter set it to
        // zero.
        ms_agentSpeed = ms_agent.speed;

        ms_agent.avoidancePriority = 40;

        ms_tyreAnim = GetComponent<Animation>();
    }
	
	void Update () {
        Ms_Path();
	}

    void Ms_Path()
    {
        if (ms_agent.enabled)
        {
            // The destination is reissued every frame, so moving a waypoint transform at runtime
            // retargets the car at once.
            ms_agent.SetDestination(ms_allPoints[ms_currentPoint].transform.position);

            Vector3 EndPos = ms_agent.pathEndPosition;

            if (!ms_agent.hasPath)
            {
                ms_agent.autoRepath = true;
            }

            // A point counts as reached within 5 units of the path end, measured to
            // pathEndPosition rather than the waypoint itself, once its path is found.
            if (!ms_agent.pathPending && Vector3.Distance(transform.position, EndPos) < 5)
            {

                // Example: with 4 points, reaching index 3 sets the index back to 0, so the car
                // loops for as long as it runs.
                if (ms_currentPoint == ms_allPoints.Length - 1)
                {
                    ms_currentPoint = 0;
                    ms_agent.SetDestination(ms_allPoints[ms_currentPoint].transform.position);
                }
                else
                {
                    ms_currentPoint++;
                    ms_agent.SetDestination(ms_allPoints[ms_currentPoint].transform.position);
                }
            }
        }
    }

   
  
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // A Run queued by an earlier exit would drive the car into the returning player.
            CancelInvoke("Run");
            ms_agent.speed = 0;
            HeadLightMain.SetActive(true);
            Ms_hornControl(true);
           
            if(ms_tyreAnim.isPlaying)
                ms_tyreAnim.Stop(); 
        }
       
        if (other.tag == "AI_Cars")
        {
            ms_agent.autoRepath = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // Driving resumes ten seconds after the player leaves, unless the player re-enters
            // first and OnTriggerEnter cancels it.
            Invoke("Run",10);
        }
    }


    /// <summary>
    /// True restarts the horn from the beginning even if it is already sounding; false stops it.
    /// </summary>
    void Ms_hornControl(bool isPlay)
    {
        if (isPlay)
        {
            if (ms_horn.isPlaying)
                ms_horn.Stop();
            
            ms_horn.Play();
        }
        else if(!isPlay)
        {
            ms_horn.Stop();
        }
    }


    private void Run()
    {
        ms_agent.speed = ms_agentSpeed;
        HeadLightMain.SetActive(false);
        Ms_hornControl(false);
        if(!ms_tyreAnim.isPlaying)
        ms_tyreAnim.Play();
       
    }
   
}
