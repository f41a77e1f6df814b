using UnityEngine;

public class CameraShake : MonoBehaviour
{
    Transform camera;
    bool able;
    Vector3 position;
    int state;

    // Start is called before the first frame update
    void Start()
    {
        camera = Camera.main.transform;
    }
    /// <summary>
    /// Only called by name (e.g. SendMessage); records the camera position the cycle oscillates
    /// around.
    /// </summary>
    void StartShaking()
    {
        position.z = camera.position.z;
        position.y = camera.position.y;
        position.x = camera.position.x;
        able = true;
        state = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (able || state > 1)
        {
            if (state == 1)
            {
                position.x += .05f;
                camera.position = position;
                position.y += .05f;
                camera.position = position;
                state++;
                return;
            } else if (state == 2)
            {
                position.x -= .1f;
                camera.position = position;
                position.y -= .1f;
                camera.position = position;
                state++;
                return;
            } else
            {
                position.x += .05f;
                camera.position = position;
                position.y += .05f;
                camera.position = position;
                state = 1;
                return;
            }
        }
    }
    /// <summary>
    /// Update finishes the cycle it is in, bringing the camera back to where StartShaking found it.
    /// </summary>
    void StopShaking()
    {
        able = false;
    }
        
}
