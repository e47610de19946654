/*
 * Each frame faces the target, then zeroes X rotation so the object never pitches.
 */
using UnityEngine;

public class TurretLookAt : MonoBehaviour {
public Transform target;
public void Update ()
    {
        transform.LookAt(target.position);
        transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z);
    }
}
