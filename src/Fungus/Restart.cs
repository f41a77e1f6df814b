using UnityEngine;

namespace Fungus
{
    public class Restart : PointCounter
    {
        /// <summary>
        /// Hides the inherited handler, so clicks here never change the shared count.
        /// </summary>
        void OnMouseDown()
        {

        }
    }
}
