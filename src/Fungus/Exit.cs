/*
 * Quits the running application when its public method is called.
 */
using UnityEngine;

namespace Fungus
{
    public class Exit : MonoBehaviour
    {
        public void exit()
        {
            Application.Quit();
        }
    }
}
