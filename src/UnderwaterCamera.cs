/*
 * Switches fog, camera clearing, rain, sounds and oxygen bar objects between an underwater state
 * and an above-water state. It does this by comparing the camera's height with a water level read
 * once in Awake. isUnder records the current state, so each switch runs only on the frame the
 * height crosses the level rather than every frame.
 */
using UnityEngine;

public class UnderwaterCamera : MonoBehaviour
{
    public GameObject[] barOxygenObjects;
    public GameObject rainPtcl;
    public GameObject rainSnd;
    public GameObject underWaterSnd;

    public Transform waterTrf;
    float waterLevel;
    public Color fogColorUnder;
    public Color fogColorOver;
    public float fogDensityUnder = 0.05f;
    public float fogDensityOver = 0.005f;
    public bool isUnder;
    Camera cam;

    void Awake()
    {
        // Read only once, so moving the water object later does not change the threshold.
        waterLevel = waterTrf.transform.position.y;

        if (cam == null) {
            cam = GetComponent<Camera>();
        }

    }

    void Update()
    {
        // A height exactly at the water level counts as under.
        if (transform.position.y <= waterLevel && !isUnder)
        {
            //turn off rain and back all effects
            rainSnd.SetActive(false);
            underWaterSnd.SetActive(true);
        

            rainPtcl.SetActive(false);
            RenderSettings.fogColor = fogColorUnder;
            RenderSettings.fogDensity = fogDensityUnder;
            cam.clearFlags = CameraClearFlags.Color;
            isUnder = true;

            foreach(GameObject obj in barOxygenObjects)
            {
                obj.SetActive(true);
            }
        }

        if (transform.position.y > waterLevel && isUnder)
        {
            rainSnd.SetActive(true);
            underWaterSnd.SetActive(false);


            rainPtcl.SetActive(true);
            RenderSettings.fogColor = fogColorOver;
            RenderSettings.fogDensity = fogDensityOver;
            cam.clearFlags = CameraClearFlags.Nothing;
            isUnder = false;
            foreach (GameObject obj in barOxygenObjects)
            {
                obj.SetActive(false);
            }
        }
    }
}
