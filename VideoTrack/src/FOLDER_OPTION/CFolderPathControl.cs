/*
 * Holds one folder path behind an update flag: updateFolderPath replaces the path and returns true
 * only while pathUpdate is true, and otherwise leaves it unchanged and returns false. The path
 * starts empty and updates start enabled.
 */
namespace FOLDER_OPTION
{
    public class CFolderPathControl
    {
        private string m_path;
        private bool m_update;

        public CFolderPathControl()
        {
            m_path = "";
            m_update = true;
        }

        public string getFolderPath()
        {
            return m_path;
        }

        public bool updateFolderPath(string path)
        {
            bool fRet = false;
            if (m_update)
            {
                m_path = path;
                fRet = true;
            }
            return fRet;
        }
        public bool pathUpdate
        {
            set
            {
                m_update = value;
            }
            get
            {
                return m_update;
            }
        }
    }
}
