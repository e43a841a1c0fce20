/*
 * Holds the paths of a track log, a map and a video file, plus the positions and sizes of three
 * windows, with sizes also stored as Point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PROJECT_FILE
{
    public class CProjectFile
    {
        public string tracklogfile;
        public string mapfile;
        public string videofile;

        public Point frmMain_pos;
        public Point frmMain_size;

        public Point frmVideo_pos;
        public Point frmVideo_size;

        public Point frmBigDisplay_pos;
        public Point frmBigDisplay_size;

        public CProjectFile()
        {

        }

	}
}
