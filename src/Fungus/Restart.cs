using UnityEngine;

namespace Fungus
{
    public class Restart : PointCounter
    {
        /// <summary>
        /// Hides the inherited handler, so a click here adds nothing and starts the shared count over.
        /// </summary>
        void OnMouseDown()
        {
            mutualPoints = 0;
        }
    }
}
