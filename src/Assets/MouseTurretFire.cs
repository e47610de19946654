using UnityEngine;

public class MouseTurretFire : MonoBehaviour {
    public GameObject stars;
    public Transform turret;
    // Update is called once per frame
    public void Update ()
    {
        if (Input.GetMouseButtonDown(0))
            {
            var bullet = (GameObject)Instantiate(stars, new Vector3(turret.transform.position.x , turret.transform.position.y,                 turret.transform.position.z) , turret.transform.rotation);
            bullet.rigidbody.velocity =  turret.transform.TransformDirection (Vector3.forward * 200);
            Destroy(bullet, 2);
            }
       }
	}
