/*
 * Each frame, moves this object to where the cursor's camera ray hits a collider, and leaves it in
 * place when nothing is hit.
 */
using UnityEngine;

public class MouseFollower : MonoBehaviour {
public void Update()
{
    Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
 
    RaycastHit hit = new RaycastHit();
    if (Physics.Raycast(ray, out hit)) {        
        transform.localPosition = hit.point;
    }
}
}
