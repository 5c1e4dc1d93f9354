/*
 * Shakes the camera randomly around its start position by up to shakeAmount/20 each frame,
 * lowering shakeAmount by one per frame until still.
 */
using UnityEngine;

[System.Serializable]
public class cameraScript : MonoBehaviour
{
    public static int shakeAmount;
    private Vector3 rest;
    public void Start() { rest = transform.position; }
    public void Update()
    {
        var s = shakeAmount / 20f;
        transform.position = new Vector3(rest.x + Random.Range(-s, s), rest.y + Random.Range(-s, s), rest.z);
        if (shakeAmount > 0)
            shakeAmount--;
    }
}
