/*
 * Forces the Scrollbar on this object to zero size every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LateUpdateScale : MonoBehaviour {
Scrollbar sb;

void Awake () 
{
sb = GetComponent<Scrollbar>();
}

void Update () 
{
sb.size = 0;
}
}
