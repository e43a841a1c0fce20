/*
 * Holds three folder paths (map, track log, video), each in its own CFolderPathControl. The string
 * properties read through getFolderPath and write through updateFolderPath. Each fUpdate property
 * reads and writes the pathUpdate flag of that same instance, so a path and its flag stay paired
 * per folder.
 */
namespace FOLDER_OPTION
{
    public class CFolderOption
    {
        private CFolderPathControl m_mapFolderPath;
        private CFolderPathControl m_TracklogFolderPath;
        private CFolderPathControl m_videoFolderPath;

        public CFolderOption()
        {
            // All three are created here, so no property meets a null field.
            m_mapFolderPath = new CFolderPathControl();
            m_TracklogFolderPath = new CFolderPathControl();
            m_videoFolderPath = new CFolderPathControl();
        }
        /// <summary>
        /// The track-log and video properties follow this same pattern.
        /// </summary>
        public string MapFolderPath
        {
            get
            {
                return this.m_mapFolderPath.getFolderPath();
            }
            set
            {
                this.m_mapFolderPath.updateFolderPath(value);
            }
        }
        /// <summary>
        /// Nothing in this class sets the flag when a path is assigned; here it changes only
        /// through this setter.
        /// </summary>
        public bool fUpdateMapFolderPath
        {
            get
            {
                return this.m_mapFolderPath.pathUpdate;
            }
            set
            {
                this.m_mapFolderPath.pathUpdate = value;
            }
        }
        public string TracklogFolderPath
        {
            get
            {
                return this.m_TracklogFolderPath.getFolderPath();
            }
            set
            {
                this.m_TracklogFolderPath.updateFolderPath(value);
            }
        }
        public bool fUpdateTracklogFolderPath
        {
            get
            {
                return this.m_TracklogFolderPath.pathUpdate;
            }
            set
            {
                this.m_TracklogFolderPath.pathUpdate = value;
            }
        }
        public string VideoFolderPath
        {
            get
            {
                return this.m_videoFolderPath.getFolderPath();
            }
            set
            {
                this.m_videoFolderPath.updateFolderPath(value);
            }
        }
        public bool fUpdateVideoFolderPath
        {
            get
            {
                return this.m_videoFolderPath.pathUpdate;
            }
            set
            {
                this.m_videoFolderPath.pathUpdate = value;
            }
        }
    }
}
