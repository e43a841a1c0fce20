/*
 * Lets the user pick a track zoom ratio. Each radio button's Tag holds the ratio as text, and a
 * checked-state change parses it and passes it at once to the main form's setZoom, before the
 * dialog closes. setCheck selects the button whose Tag equals the ratio's ToString text.
 */
using System;
using System.Windows.Forms;

namespace VideoTrack
{
    public partial class frmSelZoom : Form
    {
        private frmMain m_frmMain;
        private double  m_zoomratio = 1.0;

        public frmSelZoom(frmMain f)
        {
            m_frmMain = f;
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes the form.
            this.DialogResult = DialogResult.OK;
        }
        public double getZoomRatio()
        {
            return m_zoomratio;
        }

        private void rB1000_CheckedChanged(object sender, EventArgs e)
        {
            // A Tag of "7.5" parses to 7.5, which is then stored and passed to setZoom.
            m_zoomratio = double.Parse(((RadioButton)sender).Tag.ToString());

            m_frmMain.setZoom(m_zoomratio);
        }
        public void setCheck(double zoomratio)
        {
            RadioButton[] rB = { rB1000, rB750, rB500, rB200, rB100,
                                 rB75,   rB50,  rB25,  rB10 };

            for (int i = 0; i < rB.Length; i++)
            {
                // Matching is on text: 0.75 gives "0.75" and 10.0 gives "10", matching the tags. A
                // ratio without a matching tag leaves every button as it was. Checking a button
                // here raises CheckedChanged, which also calls setZoom.
                if (zoomratio.ToString() == rB[i].Tag.ToString())
                {
                    rB[i].Checked = true;
                    break;
                }
            }
        }
    }
}
