// A plain stand-in for Fungus' Clickable2D: it hands a click on to whoever listens (in the game, the
// flowchart block that plays the ending).
using UnityEngine;

namespace Fungus
{
    public class Clickable2D : MonoBehaviour
    {
        public bool ClickEnabled;
        public event System.Action Clicked;

        public void DoPointerClick()
        {
            if (ClickEnabled) Clicked?.Invoke();
        }
    }
}
