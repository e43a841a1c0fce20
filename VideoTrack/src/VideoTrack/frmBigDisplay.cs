using System.Windows.Forms;

namespace VideoTrack
{
    public partial class frmBigDisplay : Form
    {
        /// <summary>
        /// Starts at zero readings; clear() switches to dash placeholders instead.
        /// </summary>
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
            // F1 gives one decimal, so 12.345 becomes "12.3km/h". Formatting follows the current
            // culture.
            string txt = d.ToString("F1") + "km/h";
            tBSpeed.Text = txt;
        }
        public void setAlt(double d)
        {
            string txt = d.ToString("F0") + "m";
            tBAlt.Text = txt;
        }
        public void setVerticalSpeed(double d)
        {
            string txt = d.ToString("F1") + "m/s";
            tBVsd.Text = txt;
        }
        public void setLbyD(double d)
        {
            string txt = "L/D=" + d.ToString("F1");
            tBLbyD.Text = txt;
        }




    }
}
