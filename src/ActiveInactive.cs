/*
 * A click on this object's collider flips the active state of both assigned objects independently.
 */
using UnityEngine;

public class ActiveInactive : MonoBehaviour
{
    public GameObject targetGameObject;
    public GameObject selfGameObject;
    void OnMouseDown()
    {
        targetGameObject.SetActive(!targetGameObject.activeSelf);
        selfGameObject.SetActive(!selfGameObject.activeSelf);
    }

}
