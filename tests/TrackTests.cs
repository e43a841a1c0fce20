/*
 * These tests drive the main form frmMain through its private fields and handlers, which the Forms
 * helpers reach by name, and they call the track store wrapper G directly. Igc and Gm2 write small
 * flights with known numbers, so each expected grid cell, label or status text can be worked out
 * by hand. Opening a file through the form loads it into the store behind G. G's calls are static
 * and reach one shared store, so each store test empties and refills it before it asserts
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoTrack;
using Xunit;
using G = GarmapFileDLLWrapper.CGarmapFileDLLWrapper;
using static Tests.Flights;

namespace Tests
{
    /// <summary>
    /// VideoTrack's track jobs through frmMain, and the track store rules they rest on.
    /// </summary>
    public class TrackTests
    {
        /// <summary>
        /// 20 fixes 4 s apart: 3 legs on the ground, 12 legs flying north 0.020' (37.07 m, 33.4 km/h)
        /// and 2 m up per fix, 4 legs on the ground. Takeoff is fix 3, landing fix 15.
        /// </summary>
        static string Igc(string dir)
        {
            var records = new List<string>();
            for (int i = 0; i < 20; i++)
            {
                // k stays 0 for fixes 0–3 (ground), rises one per fix up to 12, and then holds.
                // For example, fix 8 gives k = 5, which is 100 latitude units (0.1'), altitude 510
                // and time T0 + 32.
                int k = Math.Max(0, Math.Min(i - 3, 12));
                // The arguments are time, a latitude offset of 20 units per k, a longitude offset
                // of 0 and an altitude of 2 m per k above 500.
                records.Add(B(T0 + 4 * i, 20 * k, 0, 500 + 2 * k));
            }
            return WriteIgc(Path.Combine(dir, "flight.igc"), records);
        }

        /// <summary>gm2 with two tracks: the first flies beside Igc's flight, the second flies east from 35N 139.01E.</summary>
        static string Gm2(string dir)
        {
            var lines = new List<string> { "GM2 TRACKFILE 1", "track first", "segment" };
            // The first track runs from 35.000 to 35.004 N, where {0:000} turns i = 3 into 35.003.
            // Altitude runs 505–509 m and time runs T0 + 12 to T0 + 52 in 10 s steps.
            for (int i = 0; i < 5; i++) lines.Add(string.Format("35.{0:000} 139.0005 {1} {2}", i, 505 + i, T0 + 12 + 10 * i));
            lines.Add("track second");
            lines.Add("segment");
            // The second track runs from 139.010 to 139.017 E at a fixed 700 m, from T0 to T0 +
            // 70.
            for (int i = 0; i < 8; i++) lines.Add(string.Format("35.0 139.01{0} 700 {1}", i, T0 + 10 * i));
            string file = Path.Combine(dir, "two.gm2");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The form shows times in local time, so expected strings are built through the same
        /// conversion and hold in any machine time zone.
        /// </summary>
        static string Local(int t) { return TimeZone.CurrentTimeZone.ToLocalTime(UnixTime.FromUnixTime(t)).ToLongTimeString(); }

        [Fact]
        public void OpeningAnIgcFileFillsTheComboTheTrackLogAndTheFlightProperties()
        {
            string file = Igc(Forms.TempDir());
            using (frmMain f = Open(file))
            {
                ComboBox combo = Forms.Get<ComboBox>(f, "cBSelTrackNo");
                // The combo lists the flight once, named after the file without its extension.
                Assert.Equal("flight", Assert.Single(combo.Items));
                DataGridView log = Forms.Get<DataGridView>(f, "dGVTracklog");
                Assert.Equal(20, log.RowCount);
                // Row 8 is fix 8. Its time is 8 × 4 s = T0 + 32 and its altitude is 500 + 2 × 5.
                // Speed is 37.07 m / 4 s × 3.6 = 33.4 km/h and climb is 2 m / 4 s = 0.5. Latitude
                // is 35° plus 0.1' and longitude is 139°.
                object[] row8 = { Local(T0 + 32), "510", "33.4", "0.5", new CAngleUnit(35 + 0.1 / 60).toDMS(), new CAngleUnit(139.0).toDMS() };
                for (int c = 0; c < row8.Length; c++) Assert.Equal(row8[c], log.Rows[8].Cells[c].Value);
                // Fix 0 is still on the ground, so its speed reads 0.0.
                Assert.Equal("0.0", log.Rows[0].Cells[2].Value);

                ListBox prop = Forms.Get<ListBox>(f, "lBFlightProperty");
                Assert.Equal("flight.igc", prop.Items[0]);
                // Takeoff at fix 3 is T0 + 12 and landing at fix 15 is T0 + 60, so the duration is
                // 60 − 12 = 48 s. Item 1 is not checked.
                Assert.Equal("TO: " + Local(T0 + 12), prop.Items[2]);
                Assert.Equal("LD: " + Local(T0 + 60), prop.Items[3]);
                Assert.Equal("DR: 00:00:48", prop.Items[4]);
                // Only the labels of the last three properties are fixed; their values depend on
                // the form's own calculations.
                Assert.StartsWith("AS: ", (string)prop.Items[5]);
                Assert.StartsWith("R centering: ", (string)prop.Items[6]);
                Assert.StartsWith("L centering: ", (string)prop.Items[7]);
            }
        }

        [Fact]
        public void PaintingDrawsTheRedTrackAndTheAltitudeGraph()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                // Painting the map also fills s_trackpoints with one screen point per fix, 20 in
                // all.
                Assert.True(Has(Paint(f, "splitContainer2_Panel1_Paint", Map(f)), Color.Red));
                Assert.Equal(20, Forms.Get<Point[][]>(f, "s_trackpoints")[0].Length);
                Assert.True(Has(Paint(f, "tPAlt_Paint", Forms.Get<TabPage>(f, "tPAlt")), Color.Red));
            }
        }

        [Fact]
        public void MouseOverTheMapShowsTheNearestPointAndARedLineOnTheGraph()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                TabPage alt = Forms.Get<TabPage>(f, "tPAlt");
                Paint(f, "splitContainer2_Panel1_Paint", Map(f));
                Bitmap before = Paint(f, "tPAlt_Paint", alt);
                int x = Forms.Get<Point[][]>(f, "s_altgrath")[0][8].X;
                // Before any hover, the bottom pixel row of the graph at point 8's x is not red.
                Assert.NotEqual(Color.Red.ToArgb(), before.GetPixel(x, alt.Height - 1).ToArgb());

                // Point 8's screen position on the map is used as the mouse position, so the
                // nearest fix must come out as 8.
                Point p = Forms.Get<Point[][]>(f, "s_trackpoints")[0][8];
                Forms.Call(f, "splitContainer2_Panel1_MouseMove", f, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                Assert.Equal(8, Forms.Get<int>(f, "m_nearestDataNo"));
                // L/D is horizontal speed over climb rate, 9.27 / 0.5 ≈ 18.5. It is negative
                // because the flight is climbing.
                Assert.Equal(Local(T0 + 32) + " 510.0m 33.4km/h L/D=-18.5 0.5m/s",
                    Forms.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
                // After the hover, a red line reaches the graph's bottom row at point 8's x.
                Assert.Equal(Color.Red.ToArgb(), Paint(f, "tPAlt_Paint", alt).GetPixel(x, alt.Height - 1).ToArgb());
            }
        }

        static void AssertPositionAt8(frmMain f)
        {
            // The form counts its segment here from 0, and the IGC flight has a single segment.
            Assert.Equal(0, Forms.Get<int>(f, "m_playingposition_sgno"));
            Assert.Equal(8, Forms.Get<int>(f, "m_playingposition_sgdno"));
            ListBox data = Forms.Get<ListBox>(f, "lBFlightData");
            Assert.Equal("Time：" + Local(T0 + 32), data.Items[0]);
            // ToString("F") follows the current culture, so the expected decimal separator matches
            // what the form writes.
            Assert.Equal("Alt.: " + 510.0.ToString("F") + "m", data.Items[1]);
            Assert.Equal("Sp.: 33.4km/h", data.Items[2]);
            Assert.Equal("Dir.: 0deg", data.Items[3]);
            frmBigDisplay big = Forms.Get<frmBigDisplay>(f, "m_frmBigDisplay");
            // The big display rounds altitude to whole metres but keeps one decimal for speed.
            Assert.Equal("510m", Forms.Get<TextBox>(big, "tBAlt").Text);
            Assert.Equal("33.4km/h", Forms.Get<TextBox>(big, "tBSpeed").Text);
            Assert.Equal("0.5m/s", Forms.Get<TextBox>(big, "tBVsd").Text);
        }

        [Fact]
        public void SelectingATrackLogRowMovesThePositionAndFillsFlightDataAndBigDisplay()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                Paint(f, "splitContainer2_Panel1_Paint", Map(f));
                DataGridView log = Forms.Get<DataGridView>(f, "dGVTracklog");
                // Setting CurrentCell raises the grid's selection change, and that handler moves
                // the playing position.
                log.CurrentCell = log.Rows[8].Cells[0];
                AssertPositionAt8(f);
            }
        }

        [Fact]
        public void HoveringTheGraphMovesThePositionAndFillsFlightDataAndBigDisplay()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                TabPage alt = Forms.Get<TabPage>(f, "tPAlt");
                Paint(f, "splitContainer2_Panel1_Paint", Map(f));
                Paint(f, "tPAlt_Paint", alt);
                // One pixel right of point 8's graph x still resolves to point 8.
                int x = Forms.Get<Point[][]>(f, "s_altgrath")[0][8].X + 1;
                // MouseMove records where the pointer is, and MouseHover then acts on that
                // position. The order matters.
                Forms.Call(f, "tPAlt_MouseMove", alt, new MouseEventArgs(MouseButtons.None, 0, x, 10, 0));
                Forms.Call(f, "tPAlt_MouseHover", alt, EventArgs.Empty);
                AssertPositionAt8(f);
            }
        }

        [Fact]
        public void AGm2FileWithTwoTracksSwitchesTrackWithTheCombo()
        {
            using (frmMain f = Open(Gm2(Forms.TempDir())))
            {
                ComboBox combo = Forms.Get<ComboBox>(f, "cBSelTrackNo");
                DataGridView log = Forms.Get<DataGridView>(f, "dGVTracklog");
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal("second", combo.Items[1]);
                // Opening shows the first track, which has 5 points.
                Assert.Equal(5, log.RowCount);
                SelectSecondTrack(f);
                Assert.Equal(8, log.RowCount);
                // Row 7 is the last of the second track's 8 points, all at 700 m.
                Assert.Equal("700", log.Rows[7].Cells[1].Value);
            }
        }

        /// <summary>cBSelTrackNo_SelectedIndexChanged's steps, under its flag (it calls ProcessNewTrackData).</summary>
        static void SelectSecondTrack(frmMain f)
        {
            // With the flag set, changing SelectedIndex does not run the handler's work, so the
            // steps below run once and in a known order.
            Forms.Set(f, "m_fIgnoreEvent", true);
            ComboBox combo = Forms.Get<ComboBox>(f, "cBSelTrackNo");
            combo.SelectedIndex = 1;
            Forms.Set(f, "m_currentTrackNo", combo.SelectedIndex);
            ProcessNewTrackData(f);
        }

        [Fact]
        public void AddingAOneTrackFileWhileTheSecondTrackIsShownAddsNoComparisonFlight()
        {
            string dir = Forms.TempDir();
            using (frmMain f = Open(Gm2(dir)))
            {
                SelectSecondTrack(f);
                // The IGC file holds one track.
                Forms.Call(f, "addTrackLog", (object)new[] { Igc(dir) });
                // No comparison flight is kept, and the multi-flight grid holds only the main
                // flight's row.
                Assert.Empty(Forms.Get<System.Collections.IEnumerable>(f, "s_addtracks"));
                Assert.Equal(1, Forms.Get<DataGridView>(f, "dGVMultiFlight").RowCount);
            }
        }

        [Fact]
        public void DroppingAGm2FileOnAFlightAddsAColouredComparisonFlightAndItsMultiFlightRow()
        {
            string dir = Forms.TempDir();
            using (frmMain f = Open(Igc(dir)))
            {
                // The drop carries the gm2 path as FileDrop data, the same shape a file dragged
                // from the shell has.
                Forms.Call(f, "frmMain_DragDrop", f, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Gm2(dir) }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // Although the gm2 holds two tracks, exactly one comparison flight is added.
                Assert.Single(Forms.Get<System.Collections.IEnumerable>(f, "s_addtracks"));
                Assert.Equal(2, Forms.Get<DataGridView>(f, "dGVMultiFlight").RowCount);
                Assert.Equal(20, G.GetTrackDataCount_GMPF(0)); // the main flight is back in the store
                Bitmap map = Paint(f, "splitContainer2_Panel1_Paint", Map(f));
                // The main flight is drawn in red and the comparison flight in blue, on both the
                // map and the graph.
                Assert.True(Has(map, Color.Red) && Has(map, Color.Blue));
                Assert.True(Has(Paint(f, "tPAlt_Paint", Forms.Get<TabPage>(f, "tPAlt")), Color.Blue));
            }
        }

        [Fact]
        public void EightComparisonFlightsPlayWithTheSevenColoursAndNoErrorBox()
        {
            string dir = Forms.TempDir();
            using (frmMain f = Open(Igc(dir)))
            {
                // The same gm2 is added eight times, giving eight comparison flights.
                Forms.Call(f, "addTrackLog", (object)Enumerable.Repeat(Gm2(dir), 8).ToArray());
                Paint(f, "splitContainer2_Panel1_Paint", Map(f)); // the map is drawn before the video plays
                double alt = 0, vel = 0, direction = 0;
                f.requestTrackData(UnixTime.FromUnixTime(T0 + 32), ref alt, ref vel, ref direction); // the video's tick
                DataGridView multi = Forms.Get<DataGridView>(f, "dGVMultiFlight");
                Assert.Equal(9, multi.RowCount);
                // Rows 1–7 are the seven coloured comparisons, with cyan as the seventh. The
                // eighth comparison, in row 8, gets no colour (Color.Empty).
                Assert.Equal(new[] { Color.Cyan, Color.Empty }, new[] { multi.Rows[7].DefaultCellStyle.ForeColor, multi.Rows[8].DefaultCellStyle.ForeColor });
                Assert.True(Has(Paint(f, "splitContainer2_Panel1_Paint", Map(f)), Color.Cyan));
            }
        }

        [Fact]
        public void ADmsTextReadsBackAsItsAngleWithItsSign()
        {
            // A negative angle goes to DMS text and back to -0.5 within 6 decimals, so the sign
            // survives the text form.
            Assert.Equal(-0.5, new CAngleUnit(new CAngleUnit(-0.5).toDMS()).toDegree(), 6);
        }

        /// <summary>Track 0: segment 1 flies 0.001 deg north then 0.001 deg east per 10 s; segment 2 stays put.</summary>
        static void Store()
        {
            // The store is emptied first, so this track is number 0 in every test that follows.
            G.DeleteTrackAll_GMPF();
            int t = G.AddTrack_GMPF("edges");
            // Segment numbers start at 1.
            Assert.Equal(1, G.AddTrackSegment_GMPF(t));
            G.AddTrackData_GMPF(t, 35.000, 139.000, 500, T0);
            G.AddTrackData_GMPF(t, 35.001, 139.000, 510, T0 + 10);
            G.AddTrackData_GMPF(t, 35.001, 139.001, 520, T0 + 20);
            // Points 3 and 4 open the second segment after an 80 s gap, so the track's points are
            // numbered 0–4 across both segments.
            Assert.Equal(2, G.AddTrackSegment_GMPF(t));
            G.AddTrackData_GMPF(t, 35.001, 139.001, 520, T0 + 100);
            G.AddTrackData_GMPF(t, 35.001, 139.001, 520, T0 + 110);
        }

        [Fact]
        public void DistanceTimeAndDirectionHoldAtBothEndsOfTheTrack()
        {
            Store();
            double north = G.GetTrackDistance_GMPF(0, 0, 1);
            // 0.001° of latitude is about 111.2 m.
            Assert.Equal(111.2, north, 1);
            // A start index of -1 reads as 0, so the distance and the 10 s elapsed time match the
            // 0→1 leg.
            Assert.Equal(north, G.GetTrackDistance_GMPF(0, -1, 1));
            Assert.Equal(10.0, G.GetElapsedTime_GMPF(0, -1, 1));
            // An end index of 5 reads as the last point, 4, so 3→5 equals 3→4, whose elapsed time
            // is 110 − 100 = 10 s.
            Assert.Equal(G.GetTrackDistance_GMPF(0, 3, 4), G.GetTrackDistance_GMPF(0, 3, 5));
            Assert.Equal(10.0, G.GetElapsedTime_GMPF(0, 3, 5));
            Assert.Equal(0.0, G.GetTrackDirection_GMPF(0, 0), 3);
            // Each point takes the bearing of the leg ending at it. Point 1 reads north from the
            // 0→1 leg, point 2 reads east (90) from the 1→2 leg, and point 0 also reads north.
            Assert.Equal(0.0, G.GetTrackDirection_GMPF(0, 1), 3);
            Assert.Equal(90.0, G.GetTrackDirection_GMPF(0, 2), 2);
            // Index 5 reads as point 4.
            Assert.Equal(G.GetTrackDirection_GMPF(0, 4), G.GetTrackDirection_GMPF(0, 5));
        }

        [Fact]
        public void ASegmentWithNoFlightGivesFromNotBeforeTo()
        {
            Store();
            int from = -1, to = -1;
            G.GetInAirFromTo_GMPF(0, 1, 8, ref from, ref to);
            // In segment 1, in-air points run from 0 to 2.
            Assert.Equal(new[] { 0, 2 }, new[] { from, to });
            G.GetInAirFromTo_GMPF(0, 2, 8, ref from, ref to);
            // Segment 2 never moves, so its range is empty: from is not before to, and from lies
            // inside that segment (3–4).
            Assert.True(from >= to && from >= 3 && from <= 4);
        }

        [Fact]
        public void ATimeOutsideTheTrackGivesNoPointAndATimeBetweenGivesThePointBefore()
        {
            Store();
            // Times before T0 or after the last point at T0 + 110 give -1.
            Assert.Equal(-1, G.GetTrackDataPtr_by_time_GMPF(0, T0 - 1));
            Assert.Equal(-1, G.GetTrackDataPtr_by_time_GMPF(0, T0 + 111));
            Assert.Equal(0, G.GetTrackDataPtr_by_time_GMPF(0, T0));
            // T0 + 99 falls in the gap between segments, so the point before it, 2, is returned.
            Assert.Equal(2, G.GetTrackDataPtr_by_time_GMPF(0, T0 + 99));
            Assert.Equal(4, G.GetTrackDataPtr_by_time_GMPF(0, T0 + 110));
        }

        [Fact]
        public void SegmentAndTrackNumbersConvertBothWays()
        {
            Store();
            int sg = 0, index = 0, dno = -1, first = -1, last = -1;
            // Track point 3 is point 0 of segment 2.
            G.ConvertTrackDno_to_SegmentDno_GMPF(0, 3, ref sg, ref index);
            Assert.Equal(new[] { 2, 0 }, new[] { sg, index });
            G.ConvertTrackDno_to_SegmentDno_GMPF(0, 2, ref sg, ref index);
            // Track point 2 is point 2 of segment 1.
            Assert.Equal(new[] { 1, 2 }, new[] { sg, index });
            G.ConvertSegmentDno_to_TrackDno_GMPF(0, 2, 1, ref dno);
            // Point 1 of segment 2 maps back to track point 4.
            Assert.Equal(4, dno);
            G.GetTrackSegment_GMPF(0, 2, ref first, ref last);
            // Segment 2 spans track points 3–4, which is 2 points.
            Assert.Equal(new[] { 3, 4, 2 }, new[] { first, last, G.GetTrackSegmentDataCount_GMPF(0, 2) });
        }

        [Fact]
        public void Gm2SaveAndLoadRoundTripAndForeignFilesLoadAsFalse()
        {
            string dir = Forms.TempDir(), file = Path.Combine(dir, "store.gm2");
            Store();
            // Saving and reloading must keep the name, the counts (1 track, 5 points, 2 segments,
            // 3 in segment 1), the positions and the times.
            Assert.True(G.Save_GMPF(file));
            G.DeleteTrackAll_GMPF();
            Assert.True(G.Load_GMPF(file));
            string name = "";
            G.GetTrackName_GMPF(0, ref name);
            Assert.Equal("edges", name);
            Assert.Equal(new[] { 1, 5, 2, 3 }, new[] { G.GetTrackCount_GMPF(), G.GetTrackDataCount_GMPF(0), G.GetTrackSegmentCount_GMPF(0), G.GetTrackSegmentDataCount_GMPF(0, 1) });
            double lat = 0, lon = 0, alt = 0;
            G.GetTrackPosition_GMPF(0, 2, ref lat, ref lon, ref alt);
            Assert.Equal(new[] { 35.001, 139.001, 520 }, new[] { lat, lon, alt });
            Assert.Equal(T0 + 100, G.GetTrackUnixUTC_GMPF(0, 3));
            double[] v = new double[6];
            G.GetAutoScaleValue_GMPF(ref v[0], ref v[1], ref v[2], ref v[3], ref v[4], ref v[5]);
            // The order is min longitude, max latitude, max longitude, min latitude, max altitude,
            // min altitude. For this track that gives 139.000, 35.001, 139.001, 35.000, 520 and
            // 500.
            Assert.Equal(new[] { 139.000, 35.001, 139.001, 35.000, 520, 500 }, v);

            File.WriteAllText(Path.Combine(dir, "foreign.gm2"), "not a track file\n");
            // A file without the gm2 header and a path that does not exist both make Load return
            // false.
            Assert.False(G.Load_GMPF(Path.Combine(dir, "foreign.gm2")));
            Assert.False(G.Load_GMPF(Path.Combine(dir, "missing.gm2")));
        }

        [Fact]
        public void IgcWriteAndReadRoundTripAcrossMidnight()
        {
            string dir = Forms.TempDir(), file = Path.Combine(dir, "out.igc");
            G.DeleteTrackAll_GMPF();
            int t = G.AddTrack_GMPF("night");
            G.AddTrackData_GMPF(t, -33.5, -70.25, 1200, T0 + 50398); // 23:59:58 UTC
            G.AddTrackData_GMPF(t, -33.501, -70.251, 1195, T0 + 50402); // 00:00:02 next day
            // Both text fields are expected to appear in the written file.
            Assert.True(G.WriteIGCFile_GMPF(file, 1, "Pilot", "Glider"));
            string text = File.ReadAllText(file);
            Assert.Contains("Pilot", text);
            Assert.Contains("Glider", text);

            G.DeleteTrackAll_GMPF();
            Assert.True(G.ReadIGCFile_GMPF(file, 1));
            // Both fixes read back even though the UTC date changes between them.
            Assert.Equal(2, G.GetTrackDataCount_GMPF(0));
            double lat = 0, lon = 0, alt = 0;
            G.GetTrackPosition_GMPF(0, 1, ref lat, ref lon, ref alt);
            // Position is compared to 4 decimals because the IGC text keeps minutes to 3 decimals,
            // about 0.00002°. The south and west signs must survive the round trip.
            Assert.Equal(-33.501, lat, 4);
            Assert.Equal(-70.251, lon, 4);
            Assert.Equal(1195.0, alt);
            // The second fix keeps its next-day time, 4 s after the first.
            Assert.Equal(T0 + 50402, G.GetTrackUnixUTC_GMPF(0, 1));
        }
    }
}
