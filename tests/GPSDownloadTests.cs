/*
 * Tests GPSDownload's frmMain and GPSDataMgr against the native track store, which GPSDownload and
 * VideoTrack both reach through the G wrapper. Store empties that store and fills one track of two
 * segments. The drawing test reads that track back through GPSDownload's panel, and the saving
 * test writes it to files and reopens them through VideoTrack's LoadTrackLog. The settings test
 * switches the process working folder to a fresh temp folder so the options file is written and
 * reread there, and restores the folder in finally.
 */
extern alias gpsdownload;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using gpsdownload::GPSData;
using Xunit;
using G = GarmapFileDLLWrapper.CGarmapFileDLLWrapper;
using GDMain = gpsdownload::GPSDownload.frmMain;
using static Tests.Flights;

namespace Tests
{
    /// <summary>
    /// GPSDownload's GPSDataMgr through frmMain: settings, the store hand-ons, drawing and saving.
    /// </summary>
    public class GPSDownloadTests
    {
        /// <summary>One track as a download leaves it: segment 1 flies north (3 points), segment 2 east (2).</summary>
        static void Store()
        {
            // Clearing first makes the new track index 0 whatever earlier tests left in the store;
            // the later assertions read track 0 and expect store dno 3 and 4 to be the second
            // segment.
            G.DeleteTrackAll_GMPF();
            int t = G.AddTrack_GMPF("download");
            G.AddTrackSegment_GMPF(t);
            // lat holds segment 1's three northward fixes at 139.0E, and lon holds segment 2's two
            // eastward fixes at 35.01N, so segment 2 starts level with segment 1's last point.
            double[] lat = { 35.0, 35.005, 35.01 }, lon = { 139.01, 139.02 };
            for (int i = 0; i < 3; i++) G.AddTrackData_GMPF(t, lat[i], 139.0, 500 + 10 * i, T0 + 10 * i);
            G.AddTrackSegment_GMPF(t);
            // Segment 2's points become store dno 3 and 4, at T0+70 and T0+80 with altitude 600;
            // the save test reads dno 4 back as 35.01N 139.02E at T0+80.
            for (int i = 0; i < 2; i++) G.AddTrackData_GMPF(t, 35.01, lon[i], 600, T0 + 70 + 10 * i);
        }

        [Fact]
        public void SettingsStartAsDefaultsAndSurviveARestartInTheWorkingFolder()
        {
            // The test later looks for gpsdatamgr_options.xml by a relative path, so a fresh empty
            // folder is used; the finally block puts the old working folder back even if an
            // assertion fails.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Forms.TempDir();
            try
            {
                using (GDMain f = new GDMain())
                {
                    Forms.Call(f, "frmMain_Load", f, EventArgs.Empty); // first start: no file yet, no box
                    GPSDataMgr_property p = Forms.Get<GPSDataMgr_property>(Forms.Get<GPSDataMgr>(f, "g_GPSDataMgr"), "m_property");
                    Assert.Equal(new object[] { (short)1, 115200, 32400, "WGS 84" }, new object[] { p.commport, p.baudrate, p.tz_offset, p.mapdatum });
                    p.commport = 7; p.baudrate = 9600; p.tz_offset = 3600; p.mapdatum = "Tokyo";
                    // The closed handler writes the options file; the second form below reads it
                    // back in its Load handler.
                    Forms.Call(f, "frmMain_FormClosed", f, new FormClosedEventArgs(CloseReason.UserClosing));
                }
                Assert.True(File.Exists("gpsdatamgr_options.xml"));

                using (GDMain f = new GDMain())
                {
                    Forms.Call(f, "frmMain_Load", f, EventArgs.Empty);
                    GPSDataMgr mgr = Forms.Get<GPSDataMgr>(f, "g_GPSDataMgr");
                    GPSDataMgr_property p = Forms.Get<GPSDataMgr_property>(mgr, "m_property");
                    Assert.Equal(new object[] { (short)7, 9600, 3600, "Tokyo" }, new object[] { p.commport, p.baudrate, p.tz_offset, p.mapdatum });

                    // The dialog shows the saved port and rate; picking a maker seeds that maker's.
                    Forms.Call(mgr, "GPSDataMgr_Shown", mgr, EventArgs.Empty);
                    // The dialog's Shown handler copies the saved port 7 and rate 9600 into its
                    // controls.
                    Assert.Equal(7m, Forms.Get<NumericUpDown>(mgr, "nUDCommPort").Value);
                    Assert.Equal("9600", Forms.Get<ComboBox>(mgr, "cBBaudRate").Text);
                    // Setting SelectedItem raises the selection handler, which replaces both
                    // values with that maker's port 4 and 115200 baud.
                    Forms.Get<ComboBox>(mgr, "cBManufacture").SelectedItem = "Galvetec";
                    Assert.Equal(4m, Forms.Get<NumericUpDown>(mgr, "nUDCommPort").Value);
                    Assert.Equal("115200", Forms.Get<ComboBox>(mgr, "cBBaudRate").Text);
                }
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void TheTrackClassesKeepEveryTracksNameSegmentsAndPoints()
        {
            object track = Activator.CreateInstance(typeof(CGPSData).Assembly.GetType("GPSData.GpsDataClass_Track"));
            Forms.Call(track, "setTrackCount", 2);
            Forms.Call(track, "setName", 1, "second");
            Forms.Call(track, "setSegmentCount", 1, 1);
            Forms.Call(track, "setSegmentInfo", 1, 0, 0, 1);
            Forms.Call(track, "setDataCount", 1, 2);
            Assert.True((bool)Forms.Call(track, "setTrackData", 1, 1, 35.5, 139.25, 600.0, 50535));
            // MethodInfo.Invoke writes ref and out parameters back into this array, so slots 2 to
            // 5 end up holding lat, lon, alt and time.
            object[] point = { 1, 1, 0.0, 0.0, 0.0, 0 };
            Assert.True((bool)Forms.Call(track, "getTrackData", point));
            Assert.Equal(new object[] { 35.5, 139.25, 600.0, 50535 }, point.Skip(2));
            Assert.Equal("second", Forms.Call(track, "getName", 1));
            Assert.Equal(2, Forms.Call(track, "getSegmentDataCount", 1, 0));
            // Track 0 was never given points, so its count stays 0 even though setTrackCount made
            // two tracks.
            Assert.Equal(0, Forms.Call(track, "getDataCount", 0));
        }

        [Fact]
        public void ReceivingEventsMoveTheProgressBar()
        {
            GPSDataMgr mgr = new GPSDataMgr();
            // Each comm control has its own receiving handler, and both set the bar's Value and
            // Maximum from the event's two numbers.
            Forms.Call(mgr, "axGarComm1_Receiving", mgr, new AxGARCOMMLib._DGarCommEvents_ReceivingEvent(30, 120));
            ProgressBar bar = Forms.Get<ProgressBar>(mgr, "pBProgress");
            Assert.Equal(new[] { 30, 120 }, new[] { bar.Value, bar.Maximum });
            Forms.Call(mgr, "axGalvetecComm1_Receiving", mgr, new AxJalleTor._DGalvetecCommEvents_ReceivingEvent(50, 50));
            Assert.Equal(new[] { 50, 50 }, new[] { bar.Value, bar.Maximum });
            // The label shows the value and the maximum as "value / maximum".
            Assert.Equal("50 / 50", Forms.Get<Label>(mgr, "lblProgress").Text);
        }

        [Fact]
        public void TwoStoreSegmentsDrawAsTwoLegsThroughTheZeroBasedHandOns()
        {
            Store();
            using (GDMain f = new GDMain())
            {
                // Painting the panel builds s_trackpoints from the store, with one Point array per
                // segment.
                Paint(f, "panel1_Paint", Forms.Get<Panel>(f, "panel1"));

                Point[][] legs = Forms.Get<Point[][]>(f, "s_trackpoints");
                Assert.Equal(new[] { 3, 2 }, legs.Select(l => l.Length));
                // Leg 2 starts at the store's dno 3 (35.01N 139.01E): level with leg 1's end, east of it.
                Assert.Equal(legs[0][2].Y, legs[1][0].Y);
                Assert.True(legs[0][2].X < legs[1][0].X && legs[1][0].X < legs[1][1].X);

                int start = -1, end = -1;
                // The track and leg indices passed in are zero-based, and the call returns the
                // leg's first and last store dno: leg 1 is dno 3 to 4, following leg 0's dno 0 to
                // 2.
                Forms.Get<GPSDataMgr>(f, "g_GPSDataMgr").gmf_getTrackLeg(0, 1, ref start, ref end);
                Assert.Equal(new[] { 3, 4 }, new[] { start, end });
            }
        }

        [Fact]
        public void SaveWritesGm2AndIgcThatVideoTrackOpensAndKml()
        {
            string dir = Forms.TempDir();
            Store();
            GPSDataMgr mgr = new GPSDataMgr();
            Assert.True(mgr.gmf_save(Path.Combine(dir, "t.gm2")));
            // The writers are given 1 for the single stored track.
            Assert.True(mgr.gmf_writeIGCFile(Path.Combine(dir, "t.igc"), 1, "IGC", "IGC"));
            Assert.True(mgr.gmf_writeKMLFile(Path.Combine(dir, "t.kml"), 1));

            using (VideoTrack.frmMain vt = new VideoTrack.frmMain())
            {
                double lat = 0, lon = 0, alt = 0;
                // VideoTrack's load refills the same native store, so its result is read at track
                // 0, where both segments survive.
                Assert.True((bool)Forms.Call(vt, "LoadTrackLog", Path.Combine(dir, "t.gm2")));
                Assert.Equal(new[] { 5, 2 }, new[] { G.GetTrackDataCount_GMPF(0), G.GetTrackSegmentCount_GMPF(0) });
                G.GetTrackPosition_GMPF(0, 3, ref lat, ref lon, ref alt);
                Assert.Equal(new[] { 35.01, 139.01, 600 }, new[] { lat, lon, alt });

                Assert.True((bool)Forms.Call(vt, "LoadTrackLog", Path.Combine(dir, "t.igc")));
                Assert.Equal(5, G.GetTrackDataCount_GMPF(0));
                G.GetTrackPosition_GMPF(0, 4, ref lat, ref lon, ref alt);
                // The coordinates come back from the IGC file only approximately, hence the
                // rounding to 4 places.
                Assert.Equal(new[] { 35.01, 139.02, 600 }, new[] { Math.Round(lat, 4), Math.Round(lon, 4), alt });
                Assert.Equal(T0 + 80, G.GetTrackUnixUTC_GMPF(0, 4));
            }

            // KML: one "lon,lat,alt" tuple per point, the track's points in order.
            string kml = File.ReadAllText(Path.Combine(dir, "t.kml"));
            // The text between the first pair of coordinates tags is split on whitespace into one
            // tuple per point.
            string[] coords = kml.Split(new[] { "<coordinates>", "</coordinates>" }, StringSplitOptions.None)[1]
                .Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(5, coords.Length);
            // Each tuple is ordered lon,lat,alt, so the last point reads 139.02,35.01,600; the
            // invariant culture parses the decimal point the same way on any locale.
            Assert.Equal(new[] { 139.02, 35.01, 600 }, coords[4].Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
