/*
 * While the mouse drags this collider, two transforms follow the pointer vertically, each keeping
 * its own x and z.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{

    public Transform selfGameObject;
    public Transform realityGameObject;
    private Vector3 position;
    private Vector3 basePosition;

    private void OnMouseDrag()
    {
        position = Input.mousePosition;
        position = Camera.main.ScreenToWorldPoint(position);
        // Both get the same world y, so any vertical gap between them is lost.
        selfGameObject.position = new Vector3(selfGameObject.position.x, position.y, selfGameObject.position.z);
        realityGameObject.position = new Vector3(realityGameObject.position.x, position.y, realityGameObject.position.z);
    }

}
