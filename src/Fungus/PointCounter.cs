/*
 * Each click adds to one count shared by all instances, and an erase-flagged object resets it to
 * zero.
 */
using UnityEngine;

namespace Fungus {
    public class PointCounter : MonoBehaviour
    {
        protected static int mutualPoints;
        public bool erase;
        public void OnMouseDown()
        {
            mutualPoints += 1;
            if (erase) mutualPoints -= mutualPoints;
        }
    }
}
