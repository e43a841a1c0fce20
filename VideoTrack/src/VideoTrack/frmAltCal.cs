/*
 * Altitude-calibration dialog. The user types an offset, and Set, Clear or Close end the modal
 * dialog with OK, Ignore or Cancel, so the caller knows whether to use getAltCalVal. The dialog
 * also owns the site table: it loads it from areainfo.xml in the per-user data folder at
 * construction, writes it back on every close, and answers takeoff-altitude lookups from it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using PROGRAM_CONSTANT;
using System.IO;

namespace VideoTrack
{
    public partial class frmAltCal : Form
    {
        /// <summary>
        /// Default table used when loading fails; a successful load replaces this reference.
        /// </summary>
        private CAreaInfoManipulator m_aim = new CAreaInfoManipulator();

        public frmAltCal()
        {
            InitializeComponent();
            load("areainfo.xml");
        }

        /// <summary>
        /// Saves each time the dialog closes (Set, Clear or Close), on the UI thread.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            save("areainfo.xml");
            base.OnFormClosed(e);
        }

        /*
         *  アルチメータ値を戻す
         */
        public double getAltCalVal()
        {
            double val;

            try 
            {
                // Parses with the current culture; empty or non-numeric text gives 0, e.g. "12.5"
                // gives 12.5 and "abc" gives 0.
                val = double.Parse(this.tBAltCal.Text);
            }
            catch (Exception)
            {
                val = 0;
            }
            return val;
        }



        private void btnSet_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which then triggers the save.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stored in m_aim, so it is written to the XML file together with the site list.
        /// </summary>
        public bool AutoAltCalEnabled
        {
            get
            {
                return m_aim.m_autoAltCalEnabled;
            }
            set
            {
                m_aim.m_autoAltCalEnabled = value;
            }
        }

        /// <summary>
        /// Returns the altitude of the first site, in array order, whose CalcDistance from the
        /// position is under 1000. It returns -1 when no site is that close or the calculation
        /// throws, so callers must treat -1 as not found.
        /// </summary>
        public double requestTakeoffAltitude(double lat, double lon)
        {
            double area_alt = -1;

            try
            {
                int index;
                int areainfolist_num = m_aim.m_areainfolist.Length;
                for (index = 0; index < areainfolist_num; index++)
                {
                    double dist = GeoCalcDLLWrapper.CGeoCalcDLLWrapper.CalcDistance(lat, lon, m_aim.m_areainfolist[index].m_lat, m_aim.m_areainfolist[index].m_lon, 0);
                    if (1000 > dist)
                    {
                        area_alt = m_aim.m_areainfolist[index].m_alt;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                area_alt = -1;
            }
            return area_alt;
        }

        /*
         * パラメータ保存
         * 
         * XMLSerializerについて
         * http://msdn.microsoft.com/ja-jp/library/7sscz7w6.aspx
         */
        public bool save(string filename)
        {
            try
            {
                string path = @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + CDefine.DATA_FOLDER;
                XmlSerializer serializer = new XmlSerializer(typeof(CAreaInfoManipulator));
                // Creates any missing folders and does nothing when they exist, so the first save
                // works.
                Directory.CreateDirectory(@path);
                // FileMode.Create overwrites an existing file completely.
                using (FileStream fs = new FileStream(@path + @filename, FileMode.Create))
                {
                    serializer.Serialize(fs, m_aim);
                    fs.Close();
                }
            }
            catch (Exception dSaveX)
            {
                // On failure the dialog still closes; only this message and the false result
                // report it.
                MessageBox.Show(dSaveX.Message, "ERROR:save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /* パラメータ読み込み
         * 
         * XMLSerializerについて
         * http://msdn.microsoft.com/ja-jp/library/7sscz7w6.aspx
         */
        public bool load(string filename)
        {
            try
            {
                string path = @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + CDefine.DATA_FOLDER;
                XmlSerializer serializer = new XmlSerializer(typeof(CAreaInfoManipulator));
                // FileMode.Open throws when no file has been saved yet, which leads to the warning
                // path.
                using (FileStream fs = new FileStream(@path + @filename, FileMode.Open))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlReader xr = XmlReader.Create(fs, settings);
                    // The table is replaced only when deserialization succeeds; any earlier throw
                    // keeps the current one.
                    m_aim = (CAreaInfoManipulator)serializer.Deserialize(xr);
                    fs.Close();
                }
            }
            catch (Exception dLoadX)
            {
                MessageBox.Show(dLoadX.Message, "Warning:load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Returns true even after a failure, so the result says nothing about success.
            return true;
        }
       
    }
}
