/*
 * Steers the roll on Z with the arrow keys, 6 degrees a frame, clamps it near level and eases it
 * back 3 degrees a frame.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	// Update is called once per frame
public void Update ()
{
// Same clamp as RotateWithInput: (30,320) goes to 30, then [320,330) goes to 330.
if(transform.eulerAngles.z>30 && transform.eulerAngles.z<320)
{
int upperLimit = 30;
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, upperLimit);
}
if(transform.eulerAngles.z<330 && transform.eulerAngles.z>30)
{
int lowerLimit = 330;
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, lowerLimit);
}
if(transform.eulerAngles.z<30)
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z-3);
}
if(transform.eulerAngles.z<360 && transform.eulerAngles.z>320)
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z+3);
}
// Keys act after the clamp, so a frame can end past it: 30 plus left gives 36, clamped back next
// frame.
if(Input.GetKey("left"))
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z+6);
}
if(Input.GetKey("right"))
{
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z-6);
}
}
}
