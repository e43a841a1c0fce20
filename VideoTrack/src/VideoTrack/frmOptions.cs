/*
 * Runs a dialog for three folder paths (map, track log, video), each with a checkbox flag, all
 * held in one CFolderOption object. On Shown the option values are copied into the controls. OK
 * copies the controls back and closes, while Cancel closes without copying. save and load write or
 * read that whole object as XML under the user's application data folder. The public path setters
 * change a path only while its flag is set, so a cleared checkbox locks that path against outside
 * updates.
 */
using System;
using System.Windows.Forms;
using FOLDER_OPTION;
using PROGRAM_CONSTANT;
using System.IO;
using System.Xml.Serialization;

namespace VideoTrack
{
    public partial class frmOptions : Form
    {
        /// <summary>
        /// This is the single store for the dialog's values; load replaces the whole object.
        /// </summary>
        CFolderOption m_folderoption = new CFolderOption();

        public frmOptions()
        {
            InitializeComponent();
        }

        public string OptionFilename
        {
            get
            {
                return CDefine.OPTION_FILENAME;
            }
        }

        /// <summary>
        /// When the map flag is false the new value is dropped silently, but the getter still
        /// returns the stored path.
        /// </summary>
        public string MapFolderPath
        {
            set
            {
                if (m_folderoption.fUpdateMapFolderPath)
                {
                    m_folderoption.MapFolderPath = value;
                }
            }
            get
            {
                return m_folderoption.MapFolderPath;
            }
        }
        public string TracklogFolderPath
        {
            set
            {
                if (m_folderoption.fUpdateTracklogFolderPath)
                {
                    m_folderoption.TracklogFolderPath = value;
                }
            }
            get
            {
                return m_folderoption.TracklogFolderPath;
            }
        }
        public string VideoFolderPath
        {
            set
            {
                if (m_folderoption.fUpdateVideoFolderPath)
                {
                    m_folderoption.VideoFolderPath = value;
                }
            }

            get
            {
                return m_folderoption.VideoFolderPath;
            }
        }



        /// <summary>
        /// Because this runs on every Shown, edits left in the controls by an earlier Cancel are
        /// replaced by the stored values.
        /// </summary>
        private void setupComponents()
        {
            try
            {
                cBMapFolder.Checked = m_folderoption.fUpdateMapFolderPath;
                tBMapFolder.Text = m_folderoption.MapFolderPath;

                cBLogFolder.Checked = m_folderoption.fUpdateTracklogFolderPath;
                tBLogFolder.Text = m_folderoption.TracklogFolderPath;

                cBVideoFolder.Checked = m_folderoption.fUpdateVideoFolderPath;
                tBVideoFolder.Text = m_folderoption.VideoFolderPath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setupComponents",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The designer wires all three browse buttons to this one handler, and sender decides
        /// which text box is used. Each box is seeded into SelectedPath first, and the box is then
        /// written back from SelectedPath without checking the dialog result.
        /// </summary>
        private void btnMapFolderBrowse_Click(object sender, EventArgs e)
        {
             try
            {
                 if (sender.Equals(btnMapFolderBrowse))
                 {
                     folderBrowserDialog1.SelectedPath = tBMapFolder.Text;
                     folderBrowserDialog1.ShowDialog();
                     tBMapFolder.Text = folderBrowserDialog1.SelectedPath;
                 }
                 else if (sender.Equals(btnLogFolderBrowse))
                 {
                     folderBrowserDialog1.SelectedPath = tBLogFolder.Text;
                     folderBrowserDialog1.ShowDialog();
                     tBLogFolder.Text = folderBrowserDialog1.SelectedPath;
                 }
                 else if (sender.Equals(btnVideoFolderBrowse))
                 {
                     folderBrowserDialog1.SelectedPath = tBVideoFolder.Text;
                     folderBrowserDialog1.ShowDialog();
                     tBVideoFolder.Text  = folderBrowserDialog1.SelectedPath;
                 }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnMapFolderBrowse_Click",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        private void restoreComponents()
        {
            try
            {
                // Each path is written while its flag is true, and the flag takes the checkbox
                // state only afterward. An unchecked box therefore still stores the typed path,
                // and that path is then locked against this form's public setters.
                m_folderoption.fUpdateMapFolderPath = true;
                m_folderoption.MapFolderPath = tBMapFolder.Text;
                m_folderoption.fUpdateMapFolderPath = cBMapFolder.Checked;

                m_folderoption.fUpdateTracklogFolderPath = true;
                m_folderoption.TracklogFolderPath = tBLogFolder.Text;
                m_folderoption.fUpdateTracklogFolderPath = cBLogFolder.Checked;

                m_folderoption.fUpdateVideoFolderPath = true;
                m_folderoption.VideoFolderPath = tBVideoFolder.Text;
                m_folderoption.fUpdateVideoFolderPath = cBVideoFolder.Checked;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:restoreComponents",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // restoreComponents catches its own exceptions, so Close still runs after its
                // error message.
                restoreComponents();

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnOk_Click",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied back here; the next Shown reloads the controls from
            // m_folderoption.
            this.Close();
        }

        private void Options_Shown(object sender, EventArgs e)
        {
            setupComponents();
        }

        public bool save(string filename)
        {
            try
            {
                // The parts are joined by plain string concatenation, so no separator is inserted
                // between the application data folder, DATA_FOLDER and filename.
                string xmlPath =
                    System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.ApplicationData) + CDefine.DATA_FOLDER;

                XmlSerializer xmlSerializer =
                    new XmlSerializer(typeof(CFolderOption));
                // This creates any missing directories and does nothing when the folder already
                // exists.
                Directory.CreateDirectory(xmlPath);

                // FileMode.Create truncates any existing file. The stream is closed even if
                // Serialize throws.
                using (FileStream fileStr =
                    new FileStream(xmlPath + filename, FileMode.Create))
                {
                    xmlSerializer.Serialize(fileStr, m_folderoption);
                    fileStr.Close();
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR:save",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the user sees the exception text, and the caller receives false.
                return false;
            }

            return true;

        }

        public bool load(string filename)
        {
            try
            {
                string xmlPath =
                    Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + CDefine.DATA_FOLDER;

                // The serializer must be built for the same type that save wrote, or Deserialize
                // fails and the current options stay in place.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CFolderOption));

                CFolderOption options;
                using (FileStream fileStr = new FileStream(xmlPath + filename, FileMode.Open))
                {
                    // The result is kept in a local, and the field is replaced only after
                    // deserialization succeeds, so a failed read leaves the previous options
                    // untouched.
                    options = (CFolderOption)xmlSerializer.Deserialize(fileStr);
                }

                //apply options
                this.m_folderoption = options;
            }
            catch (Exception ex)
            {
                // A missing or unreadable file, for example before the first save, shows only an
                // information message.
                MessageBox.Show(ex.Message,"Warning:load",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // This returns true in every case, so callers cannot use the result to detect a failed
            // load.
            return true;
        }



    }
}
