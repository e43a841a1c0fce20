/*
 * Declares an internal class that has only an empty constructor.
 */
using System.Windows.Forms;

namespace VideoTrack
{
    class Test_drivers
    {
        public Test_drivers()
        {
        }

    }
}
