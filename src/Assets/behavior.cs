/*
 * Each frame, pushes this object 0.4 units forward plus horizontal input times speed sideways, and
 * holds the ship at height 53 with physics rotation frozen.
 */
using UnityEngine;

public class behavior : MonoBehaviour {
	public Transform ship;
	public int speed = 1;
	// Update is called once per frame
	public void Update () {
	ship.rigidbody.freezeRotation = true;
	float moveHorizontal = Input.GetAxis ("Horizontal")*speed;
	
	transform.Translate(0, 0, 0.4f);
	transform.Translate(moveHorizontal, 0, 0);
	
	if (ship.transform.position.y!=53)
	{
	int height=53;
	ship.transform.position = new Vector3(ship.transform.position.x,height,ship.transform.position.z);
	}
}
}
