/*
 * Rolls the object on Z from horizontal input, holds the roll within 30 degrees either way, and
 * eases it back toward level.
 */
using UnityEngine;

public class RotateWithInput : MonoBehaviour {
// Update is called once per frame
public void Update ()
{
// A full positive axis value lowers z by 8 degrees this frame.
float turn = Input.GetAxis ("Horizontal")*8;
float newAngle;
newAngle=transform.eulerAngles.z-turn;
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, newAngle);
// Roll in (30,320) is clamped to 30; the next check then sends [320,330) to 330.
if(transform.eulerAngles.z>30 && transform.eulerAngles.z<320)
{
int upperLimit = 30;
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, upperLimit);
}
if(transform.eulerAngles.z<330 && transform.eulerAngles.z>30)
{
int lowerLimit =330;
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, lowerLimit);
}
// Each frame the roll drifts 2 degrees toward zero: 10 becomes 8, 350 becomes 352.
if(transform.eulerAngles.z<30)
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z-2);
}
if(transform.eulerAngles.z<360 && transform.eulerAngles.z>320)
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z+2);
}
}
}
