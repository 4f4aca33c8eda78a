/*
 * Picks the skybox, sun intensity, ambient intensity and weather particle children for the current
 * scene from integer PlayerPrefs keys. Awake applies night defaults and fills the first five
 * Particle_Sys slots from this object's first five children. Start hides every particle, then
 * applies the story-level block, then free mode, then the per-level blocks. These are independent
 * ifs, so a later match overwrites only the settings it touches, and the others keep earlier
 * values.
 */
using UnityEngine;

public class Camera_Envirorment : MonoBehaviour {
    public GameObject Directional_light;
    [SerializeField]
    Transform[] Particle_Sys;
    public Material Night;
    public Material Night_Snow;
    public Material Snow;
    public Material could;
    // Use this for initialization
    void Awake()
    {
        RenderSettings.skybox = Night;
        Directional_light.GetComponent<Light>().intensity = 0f;
        RenderSettings.ambientIntensity = 0.3f;
        // Writing indices 0 to 4 needs a serialized array of at least five slots and at least five
        // child objects.
        for (int i = 0; i < 5; i++)
        {
            Particle_Sys[i] = gameObject.transform.GetChild(i);
        }
    }
    void Start()
    {
        // Runs before the level checks, so only the particles a matching level enables stay
        // visible.
        All_Particle_false();

        //environmrnt for story mode

        if (PlayerPrefs.GetInt("Rac_Level_is") == 5)
        {
            Directional_light.GetComponent<Light>().intensity = 0f;
            RenderSettings.ambientIntensity = 0.3f;
            RenderSettings.skybox = Night;
        }
        else if ((PlayerPrefs.GetInt("Rac_Level_is") <= 4) && (PlayerPrefs.GetInt("Rac_Level_is") != 0))
        {
            // Ambient intensity is not set here, so it stays at 0.3 from Awake.
            Directional_light.GetComponent<Light>().intensity = 0.6f;
            RenderSettings.skybox = could;
        }

        //environmrnt for free mode

        if(PlayerPrefs.GetInt("Free_mode") == 1)
        {
            Directional_light.GetComponent<Light>().intensity = 0f;
            RenderSettings.ambientIntensity = 0.3f;
            RenderSettings.skybox = Night;
        }
        //levels 2,5,7
        if (PlayerPrefs.GetInt("Level_is") == 2 || PlayerPrefs.GetInt("Level_is") == 5 || PlayerPrefs.GetInt("Level_is") == 7)
        {
            Particle_Sys[0].transform.gameObject.SetActive(true);
            Directional_light.GetComponent<Light>().intensity = 0f;
            RenderSettings.skybox = could;
        }
        //levels 1,3,9
        if (PlayerPrefs.GetInt("Level_is")==1 || PlayerPrefs.GetInt("Level_is") == 3 || PlayerPrefs.GetInt("Level_is") == 9)
        {
            Directional_light.GetComponent<Light>().intensity = 0.6f;
            RenderSettings.skybox = could;
        }
        //level 4
        if (PlayerPrefs.GetInt("Level_is") == 4 )
        {
            Directional_light.GetComponent<Light>().intensity = 0f;
            Particle_Sys[4].transform.gameObject.SetActive(true);
            RenderSettings.skybox = Snow;
        }
        //level 6
        if (PlayerPrefs.GetInt("Level_is") == 6)
        {
            Directional_light.GetComponent<Light>().intensity = 0f;
            RenderSettings.ambientIntensity = 0.3f;
            RenderSettings.skybox = Night;
        }
        //level 8
        if (PlayerPrefs.GetInt("Level_is") == 8)
        {
            Directional_light.GetComponent<Light>().intensity = 0f;
            RenderSettings.ambientIntensity = 0.3f;
            Particle_Sys[4].transform.gameObject.SetActive(true);
            Particle_Sys[2].transform.gameObject.SetActive(true);
            RenderSettings.skybox = Night_Snow;
        }
        //level 10   
        if (PlayerPrefs.GetInt("Level_is") == 10)
        {
            Directional_light.GetComponent<Light>().intensity = 0.6f;
            Particle_Sys[2].transform.gameObject.SetActive(true);
            RenderSettings.skybox = could;
        }
    }
    void All_Particle_false()
    {
        // Covers every slot, including any beyond the five Awake fills, so each must hold a
        // transform.
        for (int i = 0; i < Particle_Sys.Length; i++)
        {
            Particle_Sys[i].transform.gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
