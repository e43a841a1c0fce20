/*
 * Declares a parameterless void delegate type usable only inside this assembly.
 */
using System.Windows.Forms;

namespace GPSData
{
    internal delegate void Delegate_updateComponent();
}
