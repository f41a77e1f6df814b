/*
 * Plays a texture sequence once on the assigned object's renderer for each click, then holds the
 * last frame. A click records the start time and arms a flag, which Update clears after it shows
 * the final frame.
 */
using UnityEngine;

namespace Fungus
{
    public class OnceGif : MonoBehaviour
    {
        public Texture2D[] frames;
        public float framesPerSecond;
        private Renderer rend;
        private bool firstTime;
        public GameObject gameObject;
        private float time;
        public float ind;
        void Awake()
        {
            rend = gameObject.GetComponent<Renderer>();
        }

        // Update is called once per frame
        void Update()
        {
            if (firstTime)
            {
                ind = (Time.time - time) * framesPerSecond;
                // Clamping means the final frame is still shown when time jumps past it, so
                // playback always ends.
                if (ind > frames.Length - 1) ind = frames.Length - 1;
                if (ind < frames.Length && firstTime && rend != null)
                {
                    rend.material.mainTexture = frames[(int)ind];
                    if ((int)ind == frames.Length - 1) { firstTime = false; }
            }
            }

        }


        public void OnMouseDown()
        {
            firstTime = true;
            time = Time.time;
        }
    }
}
