/*
 * Places this UI element on a map at the player's world X and Z. Each axis uses the linear mapping
 * local = world * k + c.
 */
using UnityEngine;

public class MapaPosition : MonoBehaviour {
    Transform tr;
    public Transform pltr;
    RectTransform rt;

    public float cx  = -88f;
    public float cy = 43.5f;

    public float kx = -0.54473686f;
    public float ky = 0.54210526f;

    void Awake()
    {
        tr = transform;
        pltr = GameObject.Find("FPSController").transform;
    }

    void OnEnable()
    {
        // Also set on enable, so the marker is placed as soon as it is shown. For example, world x
        // 100 gives local x of about -142.5.
        tr.localPosition = new Vector3(pltr.position.x*kx+cx,pltr.position.z*ky+cy,0);
    }

    void Update()
    {
        tr.localPosition = new Vector3(pltr.position.x * kx + cx, pltr.position.z * ky + cy, 0);
    }
}
