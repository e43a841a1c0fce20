using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using VideoTrack;
using Xunit;
using FA = FlightAnalysisDLLWrapper.CFlightAnalysisDLLWrapper;
using static Tests.Flights;

namespace Tests
{
    /// <summary>
    /// VideoTrack's flight analysis (Lift and L/D tabs, flight properties, map highlight) through
    /// frmMain, frmAltCal's takeoff sites, and the analysis rules they rest on.
    /// </summary>
    public class FlightAnalysisTests
    {
        /// <summary>
        /// An IGC flight from 35N 139E at 1000 m, heading north. After the first fix each part is
        /// {fixes, turn a fix (deg), leg (1/1000 minute of latitude), climb a fix (m)}.
        /// </summary>
        static frmMain OpenFlight(string name, int seconds, params double[][] parts)
        {
            var lines = new List<string>();
            double y = 0, x = 0, h = 0;
            int alt = 1000, t = T0;
            Action fix = () => { lines.Add(B(t, (int)Math.Round(y), (int)Math.Round(x), alt)); t += seconds; };
            fix();
            foreach (double[] p in parts)
                for (int i = 0; i < p[0]; i++)
                {
                    h += p[1];
                    y += p[2] * Math.Cos(h * Math.PI / 180);
                    x += p[2] * Math.Sin(h * Math.PI / 180) / Math.Cos(35 * Math.PI / 180);
                    alt += (int)p[3];
                    fix();
                }
            return Open(WriteIgc(Path.Combine(Forms.TempDir(), name), lines));
        }

        /// <summary>
        /// Fixes 4 s apart, legs of 0.018' (33.36 m, 30.0 km/h). Track dno 0-1 on the ground
        /// (analysis starts at dno 1), 8 legs north losing 3 m each, two circles right (24 turns of
        /// 30 deg, dno 9-33) gaining 4 m a fix, 8 legs north losing 3 m, two circles left (dno
        /// 41-65) gaining 2 m, 8 legs north at the same height (landing dno 73), 2 fixes on the ground.
        /// </summary>
        static frmMain OpenFlight()
        {
            return OpenFlight("circles.igc", 4, new double[] { 1, 0, 0, 0 }, new double[] { 8, 0, 18, -3 }, new double[] { 24, 30, 18, 4 },
                new double[] { 8, 0, 18, -3 }, new double[] { 24, -30, 18, 2 }, new double[] { 8, 0, 18, 0 }, new double[] { 2, 0, 0, 0 });
        }

        static string[] Row(frmMain f, string grid, int row)
        {
            DataGridViewRow r = Forms.Get<DataGridView>(f, grid).Rows[row];
            return Enumerable.Range(0, 6).Select(c => (string)r.Cells[c].Value).ToArray();
        }

        [Fact]
        public void LiftListsEachCircleWithItsDirectionAndClimbRate()
        {
            using (frmMain f = OpenFlight())
            {
                Assert.Equal(2, Forms.Get<DataGridView>(f, "dGVFlightAnalysis").RowCount);
                Assert.Equal(new[] { "976", "1072", "96", "96.0", "R", "1.0" }, Row(f, "dGVFlightAnalysis", 0));
                Assert.Equal(new[] { "1048", "1096", "48", "96.0", "L", "0.5" }, Row(f, "dGVFlightAnalysis", 1));
            }
        }

        [Fact]
        public void CirclesOfTightTurnsAtIgcResolutionAreFoundThoughSomeFixesRoundToStraight()
        {
            // Fixes 2 s apart: a glide east at 10 m/s, three circles right of 15 deg and 12 m a fix
            // climbing 2 m/s, a glide, two circles left climbing 1 m/s, a glide.
            const double m = 60000 / 111195.0; // 1/1000 minute of latitude a metre
            using (frmMain f = OpenFlight("tight.igc", 2, new double[] { 1, 90, 20 * m, -2 }, new double[] { 39, 0, 20 * m, -2 },
                new double[] { 72, 15, 12 * m, 4 }, new double[] { 40, 0, 20 * m, -2 }, new double[] { 48, -15, 12 * m, 2 }, new double[] { 30, 0, 20 * m, -2 }))
            {
                Assert.Equal(2, Forms.Get<DataGridView>(f, "dGVFlightAnalysis").RowCount);
                Assert.Equal(new[] { "920", "1208", "288", "144.0", "R", "2.0" }, Row(f, "dGVFlightAnalysis", 0));
                Assert.Equal(new[] { "1128", "1224", "96", "96.0", "L", "1.0" }, Row(f, "dGVFlightAnalysis", 1));
            }
        }

        [Fact]
        public void LbyDListsTheGlidesBeforeBetweenAndAfterTheCircles()
        {
            using (frmMain f = OpenFlight())
            {
                Assert.Equal(3, Forms.Get<DataGridView>(f, "dGVFliAnaLbyD").RowCount);
                Assert.Equal(new[] { "1000", "976", "24", "267", "30.0", "11.1" }, Row(f, "dGVFliAnaLbyD", 0));
                Assert.Equal(new[] { "1072", "1048", "24", "267", "30.0", "11.1" }, Row(f, "dGVFliAnaLbyD", 1));
                // A glide that loses no height has L/D 0.
                Assert.Equal(new[] { "1096", "1096", "0", "267", "30.0", "0.0" }, Row(f, "dGVFliAnaLbyD", 2));
            }
        }

        [Fact]
        public void FlightPropertiesShowAverageSpeedAndCenteringCounts()
        {
            using (frmMain f = OpenFlight())
            {
                ListBox prop = Forms.Get<ListBox>(f, "lBFlightProperty");
                string avg = (string)prop.Items[5];
                Assert.Equal(30.0, double.Parse(avg.Substring(4, avg.Length - 8)), 0);
                Assert.Equal("R centering: 1", prop.Items[6]);
                Assert.Equal("L centering: 1", prop.Items[7]);
            }
        }

        [Fact]
        public void SelectingALiftOrLbyDRowDrawsThatPartOfTheTrackInBlack()
        {
            using (frmMain f = OpenFlight())
            {
                Func<bool> hasBlack = () => Has(Paint(f, "splitContainer2_Panel1_Paint", Map(f)), Color.Black);
                Assert.False(hasBlack());
                Point[] track = Forms.Get<Point[][]>(f, "s_trackpoints")[0];
                TabControl tabs = Forms.Get<TabControl>(f, "tabControl1");

                tabs.SelectedTab = Forms.Get<TabPage>(f, "tPFlightAnalysisLift");
                DataGridView lift = Forms.Get<DataGridView>(f, "dGVFlightAnalysis");
                lift.CurrentCell = lift.Rows[1].Cells[0];
                Assert.Equal(track.Skip(41).Take(25), Forms.Get<Point[]>(f, "s_trackAnalysisPoints"));
                Assert.True(hasBlack());

                tabs.SelectedTab = Forms.Get<TabPage>(f, "tPFliAnaLbyD");
                DataGridView lbyd = Forms.Get<DataGridView>(f, "dGVFliAnaLbyD");
                lbyd.CurrentCell = lbyd.Rows[2].Cells[0];
                Assert.Equal(track.Skip(65).Take(9), Forms.Get<Point[]>(f, "s_trackAnalysisPoints"));
            }
        }

        /// <summary>Fixes 4 s and 30 m apart: a leg north, one leg per turn, a last straight leg.</summary>
        static void Analyse(double turn, int count)
        {
            double lat = 35, lon = 139, h = 0;
            FA.ClearFlightData();
            FA.AddFlightData(lat, lon, 1000, T0);
            for (int i = 0; i <= count + 1; i++)
            {
                h += (0 < i && i <= count) ? turn : 0;
                lat += 30 * Math.Cos(h * Math.PI / 180) / 111195;
                lon += 30 * Math.Sin(h * Math.PI / 180) / (111195 * Math.Cos(lat * Math.PI / 180));
                FA.AddFlightData(lat, lon, 999 - i, T0 + 4 * (i + 1));
            }
            FA.DoAnalysisFlightData();
        }

        [Fact]
        public void ATurnCountsAsCirclingBetweenTheThresholdsForAFullCircleInItsDirection()
        {
            FA.SetCenteringThresholdFlightData(2.0, 45.0);
            int from = -1, to = -1;
            Analyse(2.1, 180);
            FA.GetClimbDataIndexFlightData(0, ref from, ref to);
            Assert.Equal(new[] { 1, 1, 0, 1, 181, 1 }, new[] { FA.GetClimbCountFlightData(), FA.GetCWCenteringCountFlightData(),
                FA.GetCCWCenteringCountFlightData(), from, to, FA.GetCenteringStatusFlightData(from) });
            Analyse(-44, 9);
            Assert.Equal(new[] { 1, 0, 1, -1, 0 }, new[] { FA.GetClimbCountFlightData(), FA.GetCWCenteringCountFlightData(),
                FA.GetCCWCenteringCountFlightData(), FA.GetCenteringStatusFlightData(1), FA.GetCenteringStatusFlightData(0) });
            Analyse(1.9, 200);
            Assert.Equal(0, FA.GetClimbCountFlightData());
            Analyse(46, 9);
            Assert.Equal(0, FA.GetClimbCountFlightData());
            Analyse(30, 11); // 330 degrees: not a full circle
            Assert.Equal(0, FA.GetClimbCountFlightData());
        }

        [Fact]
        public void AFlightWithNoCirclingIsOneGlide()
        {
            Analyse(0, 10);
            int from = -1, to = -1;
            FA.GetStraightGlideDataIndexFlightData(0, ref from, ref to);
            Assert.Equal(new[] { 0, 0, 0, 1, 0, 12 }, new[] { FA.GetClimbCountFlightData(), FA.GetCWCenteringCountFlightData(),
                FA.GetCCWCenteringCountFlightData(), FA.GetStraightGlideCountFlightData(), from, to });
            Assert.Equal(360.0, FA.GetStraightGlideDistanceFlightData(0), 1);
            Assert.Equal(27.0, FA.GetStraightGlideSpeedFlightData(0), 1);
            Assert.Equal(30.0, FA.GetStraightGlideLbyDFlightData(0), 1);
            Assert.Equal(27.0, FA.GetAverageSpeedFlightData(), 1);
        }

        /// <summary>
        /// A frmAltCal as frmVideo makes it. Its constructor loads areainfo.xml and shows a box when
        /// that is missing, so a missing file is first written with the built-in sites.
        /// </summary>
        static frmAltCal NewAltCal()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fukuro", "VideoTrack");
            if (!File.Exists(Path.Combine(dir, "areainfo.xml")))
            {
                Directory.CreateDirectory(dir);
                using (FileStream fs = new FileStream(Path.Combine(dir, "areainfo.xml"), FileMode.Create))
                    new XmlSerializer(typeof(CAreaInfoManipulator)).Serialize(fs, new CAreaInfoManipulator());
            }
            return new frmAltCal();
        }

        [Fact]
        public void TakeoffAltitudeComesFromTheFirstSiteWithin1000m()
        {
            using (frmAltCal altcal = NewAltCal())
            {
                Forms.Set(altcal, "m_aim", new CAreaInfoManipulator()); // the built-in sites
                Assert.Equal(490.0, altcal.requestTakeoffAltitude(36.276634 + 0.008, 140.145725)); // 890 m from 足尾
                Assert.Equal(-1.0, altcal.requestTakeoffAltitude(36.276634 + 0.010, 140.145725)); // 1110 m
                Assert.Equal(-1.0, altcal.requestTakeoffAltitude(35.681, 139.767));
            }
        }

        [Fact]
        public void TheAltCalDialogSavesItsSitesAndSwitchWhenItCloses()
        {
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Forms.TempDir()); // not the user's areainfo.xml
            try
            {
                using (frmAltCal altcal = NewAltCal())
                {
                    altcal.AutoAltCalEnabled = false;
                    altcal.Shown += delegate { Forms.Call(altcal, "btnSet_Click", altcal, EventArgs.Empty); };
                    Assert.Equal(DialogResult.OK, altcal.ShowDialog()); // as frmVideo's Alt Cal shows it
                }
                using (frmAltCal loaded = new frmAltCal())
                    Assert.False(loaded.AutoAltCalEnabled);
            }
            finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config); }
        }

        [Fact]
        public void SavedSitesAndSwitchLoadBackInPlaceOfTheBuiltInList()
        {
            string name = "areainfo-" + Guid.NewGuid().ToString("N") + ".xml";
            // Forms that are never shown never close, so the edited list never reaches areainfo.xml.
            using (frmAltCal saved = NewAltCal())
            using (frmAltCal loaded = NewAltCal())
            {
                Forms.Get<CAreaInfoManipulator>(saved, "m_aim").m_areainfolist = new[] { new CAreaInfo("site", 10.0, 20.0, 123.0) };
                saved.AutoAltCalEnabled = false;
                saved.save(name);
                loaded.load(name);
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fukuro", "VideoTrack", name));
                Assert.False(loaded.AutoAltCalEnabled);
                Assert.Equal(123.0, loaded.requestTakeoffAltitude(10.001, 20.0));
                Assert.Equal(-1.0, loaded.requestTakeoffAltitude(36.276634, 140.145725));
            }
        }
    }
}
