/*
 * A click fires the assigned end object's click only when the shared point count equals the
 * expected number of differences.
 */
using UnityEngine;

namespace Fungus
{
    public class FinalCount : PointCounter
    {
        public GameObject endClick;
        public int count_differences;
        public void OnMouseDown()
        {
            if (count_differences == mutualPoints)
            {
                endClick.GetComponent<Clickable2D>().ClickEnabled = true;
                endClick.GetComponent<Clickable2D>().DoPointerClick();
            }
        }
    }
}
