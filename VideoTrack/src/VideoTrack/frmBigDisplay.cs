/*
 * Shows four readings as text in read-only boxes: speed in km/h and vertical speed in m/s with one
 * decimal, altitude in whole metres, and an L/D value with one decimal. The constructor sets all
 * four to zero, and clear replaces them with dash placeholders.
 */
using System.Windows.Forms;

namespace VideoTrack
{
    public partial class frmBigDisplay : Form
    {
        public frmBigDisplay()
        {
            InitializeComponent();
            setSpeed(0.0);
            setAlt(0.0);
            setVerticalSpeed(0.0);
            setLbyD(0.0);

            
        }
        public void clear()
        {
            tBSpeed.Text = "--.-km/h";
            tBAlt.Text = "----m" ;
            tBVsd.Text = "--.-m/s";
            tBLbyD.Text = "L/D=-.-";
        }
        public void setSpeed(double d)
        {
            // ToString uses the current culture, so the decimal separator can be a comma; 12.34
            // shows as "12.3km/h" with a period separator.
            tBSpeed.Text = d.ToString("F1") + "km/h";
        }
        public void setAlt(double d)
        {
            // "F0" drops the decimals, so 1234.4 shows as "1234m".
            tBAlt.Text = d.ToString("F0") + "m";
        }
        public void setVerticalSpeed(double d)
        {
            tBVsd.Text = d.ToString("F1") + "m/s";
        }
        public void setLbyD(double d)
        {
            tBLbyD.Text = "L/D=" + d.ToString("F1");
        }




    }
}
