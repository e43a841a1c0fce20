using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoTrack;
using FA = FlightAnalysisDLLWrapper.CFlightAnalysisDLLWrapper;
using G = GarmapFileDLLWrapper.CGarmapFileDLLWrapper;

namespace Tests
{
    /// <summary>
    /// Flights the tests write, and VideoTrack's frmMain opening them as the program does.
    /// </summary>
    static class Flights
    {
        public const int T0 = 1721037600; // 2024-07-15 10:00:00 UTC

        /// <summary>IGC B record; lat/lon in thousandths of a minute north and east of 35N 139E.</summary>
        public static string B(int t, int dlat, int dlon, int alt)
        {
            int s = t % 86400, lat = 35 * 60000 + dlat, lon = 139 * 60000 + dlon;
            return string.Format("B{0:00}{1:00}{2:00}{3:00}{4:00000}N{5:000}{6:00000}EA{7:00000}{7:00000}",
                s / 3600, s / 60 % 60, s % 60, lat / 60000, lat % 60000, lon / 60000, lon % 60000, alt);
        }

        /// <summary>An IGC flight log of 15 July 2024 with these B records.</summary>
        public static string WriteIgc(string file, IEnumerable<string> records)
        {
            File.WriteAllLines(file, new[] { "AXXXTEST", "HFDTE150724" }.Concat(records));
            return file;
        }

        /// <summary>
        /// A frmMain set up as frmMain_Load leaves it, then a track log (and a map info file) opened
        /// the way processOpenFilelist does it. Mono cannot compile createVideoFrom,
        /// processOpenFilelist or SendTakeoffTime (they reach frmVideo, which needs WPF), so their
        /// other steps are called here in the program's order.
        /// </summary>
        public static frmMain Open(string track, string map = null)
        {
            G.DeleteTrackAll_GMPF(); // the store of a fresh start
            frmMain f = new frmMain();
            Forms.Call(f, "initMultiFlightlist");
            Forms.Get<CFlyingGlider>(f, "m_flyingGlider").setup_glider_shape();
            FA.SetCenteringThresholdFlightData(2.0, 45.0);
            if ((bool)Forms.Call(f, "LoadTrackLog", track)) Forms.Set(f, "m_TrackLogFilename", track);
            Forms.Call(f, "SetTrackName_to_TrackSelControl");
            ProcessNewTrackData(f);
            Forms.Call(f, "UpdateFlightAnalysisResult");
            Forms.Call(f, "UpdateFlightAnalysisLbyD");
            Forms.Call(f, "addMuliFlightlistData", 0.0, 0.0, 0.0, 0.0);
            if (map != null && (bool)Forms.Call(f, "LoadMap", map))
            {
                Forms.Set(f, "m_MapFilename", map);
                Forms.Set(f, "m_zoomindex", 4);
                f.setZoom(1);
                Forms.Call(f, "Centering", 0);
                Forms.Set(f, "fTrackPixelDataValid", false);
            }
            return f;
        }

        /// <summary>ProcessNewTrackData's steps before SendTakeoffTime.</summary>
        public static void ProcessNewTrackData(frmMain f)
        {
            Forms.Set(f, "s_trackpoints", null);
            Forms.Set(f, "fTrackPixelDataValid", false);
            Forms.Set(f, "s_altgrath", null);
            Forms.Set(f, "fAltPixelDataValid", false);
            Forms.Set(f, "s_trackAnalysisPoints", null);
            foreach (string step in new[] { "DoAnalysisFlight", "UpdateFlightProperty", "SetTrackViewParameter", "SetAltGraphParameter", "UpdateTracklogList" })
                Forms.Call(f, step);
        }

        public static Control Map(frmMain f) { return Forms.Get<SplitContainer>(f, "splitContainer2").Panel1; }

        /// <summary>Paints the control through the form's handler.</summary>
        public static Bitmap Paint(object f, string handler, Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                Forms.Call(f, handler, c, new PaintEventArgs(g, new Rectangle(0, 0, c.Width, c.Height)));
            return bmp;
        }

        public static bool Has(Bitmap bmp, Color c)
        {
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            return false;
        }
    }
}
