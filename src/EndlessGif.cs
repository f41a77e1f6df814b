/*
 * Loops a texture sequence on this object's renderer, picking the frame from time elapsed since
 * Awake.
 */
using UnityEngine;

public class EndlessGif : MonoBehaviour
{
    public Texture2D[] frames;
    public float framesPerSecond;
    private Renderer rend;
    private float time;
    void Awake()
    {
        rend = GetComponent<Renderer>();
        time = Time.time;
    }
    // Update is called once per frame
    void Update()
    {

        float index = (Time.time - time) * framesPerSecond;
        // For example, 3 s at 10 fps over 25 frames gives 30 % 25, which is frame 5.
        index = index % frames.Length;
        if ((index < frames.Length) && rend != null)
        {
            rend.material.mainTexture = frames[(int)index];
        }
    }
}
