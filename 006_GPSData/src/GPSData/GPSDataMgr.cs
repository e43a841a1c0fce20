// PLACEHOLDER so that 006 builds; the GPSDataMgr issue replaces it.
using System.Windows.Forms;
namespace GPSData
{
    public partial class GPSDataMgr : Form
    {
        public void load(string file) { }
        public void save(string file) { }
        public int gmf_getTrackDataCount(int tno) { return 0; }
        public int gmf_getTrackLegCount(int tno) { return 0; }
        public int gmf_getTrackLegDataCount(int tno, int leg) { return 0; }
        public void gmf_getTrackLeg(int tno, int leg, ref int s, ref int e) { }
        public void gmf_getTrackPosition(int tno, int dno, ref double lat, ref double lon, ref double alt) { }
        public void gmf_getAutoScaleValue(ref double a, ref double b, ref double c, ref double d, ref double e, ref double f) { }
        public bool gmf_save(string file) { return false; }
        public bool gmf_writeIGCFile(string file, int t, string s1, string s2) { return false; }
        public bool gmf_writeKMLFile(string file, int t) { return false; }
    }
}
