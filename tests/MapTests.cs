/*
 * Tests the map views of VideoTrack and GPSDownload by painting their panels into bitmaps and
 * reading back the pixel track each paint stores in s_trackpoints, then tests the native map
 * manager M directly. Igc writes a small north-east track, MapInfo writes a two-colour image with
 * its info file, and Open loads them into a VideoTrack frmMain. The view state lives in the native
 * library and is shared across the process. For that reason, the direct tests set the view from
 * scratch with Fit, and the map test unloads its image in finally so that later paints draw
 * without it.
 */
extern alias gpsdownload;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoTrack;
using Xunit;
using G = GarmapFileDLLWrapper.CGarmapFileDLLWrapper;
using M = MapBmpManagerDLLWrapper.CMapBmpManagerDLLWrapper;
using static Tests.Flights;

namespace Tests
{
    /// <summary>
    /// The map view of both programs through their frmMain, and the view rules they rest on.
    /// </summary>
    public class MapTests
    {
        /// <summary>10 fixes flying north-east from 35.002N 139.004E to 35.008N 139.016E.</summary>
        static string Igc(string dir)
        {
            // Each fix is 4 s after the one before and moves 40 north and 80 east in thousandths
            // of a minute, so i=0 sits at 120,240 (35.002N 139.004E) and i=9 at 480,960 (35.008N
            // 139.016E).
            return WriteIgc(Path.Combine(dir, "ne.igc"), Enumerable.Range(0, 10).Select(i => B(T0 + 4 * i, 120 + 40 * i, 240 + 80 * i, 500)));
        }

        /// <summary>A map info file and its 200x100 image of 35.00-35.01N 139.00-139.02E: green west half, yellow east half.</summary>
        static string MapInfo(string dir)
        {
            // 200 px over 0.02 degrees of longitude and 100 px over 0.01 of latitude give 10000 px
            // per degree both ways, and the colour split at x=100 falls on 139.01E.
            using (Bitmap img = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.FillRectangle(Brushes.Lime, 0, 0, 100, 100);
                    g.FillRectangle(Brushes.Yellow, 100, 0, 100, 100);
                }
                img.Save(Path.Combine(dir, "map.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            string file = Path.Combine(dir, "map.dat");
            // The three lines are the header the loader checks, the image name (found beside the
            // info file, since the working folder is elsewhere), and the north, west, south and
            // east bounds.
            File.WriteAllLines(file, new[] { "Garmap CE", "map.png", "35.01 139.00 35.00 139.02" });
            return file;
        }

        /// <summary>Paints the panel through the form's handler and returns the track's pixels.</summary>
        static Point[] Paint(object f, string handler, Control c, out Bitmap bmp)
        {
            bmp = Flights.Paint(f, handler, c);
            // Flattening the legs gives one Point per fix in track order, so index 9 is the last
            // fix of Igc's track.
            return Forms.Get<Point[][]>(f, "s_trackpoints").SelectMany(p => p).ToArray();
        }

        static Point[] Paint(frmMain f) { Bitmap bmp; return Paint(f, "splitContainer2_Panel1_Paint", Map(f), out bmp); }

        /// <summary>The track touches two opposite edges of the panel and is centred between the other two.</summary>
        static void AssertFitted(Point[] pts, Size size)
        {
            int x0 = pts.Min(p => p.X), x1 = pts.Max(p => p.X), y0 = pts.Min(p => p.Y), y1 = pts.Max(p => p.Y);
            // A track fits across when it reaches within a pixel of both side edges and its top
            // and bottom margins differ by at most 2; it fits down under the same test with the
            // axes swapped.
            bool across = x0 <= 1 && x1 >= size.Width - 2 && Math.Abs(y0 - (size.Height - y1)) <= 2;
            bool down = y0 <= 1 && y1 >= size.Height - 2 && Math.Abs(x0 - (size.Width - x1)) <= 2;
            Assert.True(across || down, string.Format("{0},{1}-{2},{3} in {4}", x0, y0, x1, y1, size));
        }

        /// <summary>The colour is within 2 pixels of p.</summary>
        static bool Near(Bitmap bmp, Point p, Color c)
        {
            // The loop searches a 5x5 square, so p must be at least 2 px inside the bitmap or
            // GetPixel throws.
            for (int x = p.X - 2; x <= p.X + 2; x++)
                for (int y = p.Y - 2; y <= p.Y + 2; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        /// <summary>A region fitted to a draw size shown from its origin, as frmMain's SetTrackViewParameter sets it.</summary>
        static void Fit(double north, double west, double south, double east, int width, int height)
        {
            M.SetGeoCoordViewRegion_MapBmpMgr(north, west, south, east);
            M.SetDrawSizeViewRegion_MapBmpMgr(width, height);
            // Resetting the origin before the fit keeps a shift left over from an earlier test out
            // of the view.
            M.setDispOrigin_MapBmpMgr(0, 0);
            M.FitViewRegion_MapBmpMgr();
        }

        static double[] Center()
        {
            double lat = 0, lon = 0;
            M.getCenter_MapBmpMgr(ref lat, ref lon);
            return new[] { lat, lon };
        }

        [Fact]
        public void ALoadedTrackFillsItsPanelAndFitRefitsItAfterAResize()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                Bitmap bmp;
                // Right after Open the track fills the panel, and the straight diagonal passes
                // within 2 px of the panel centre.
                AssertFitted(Paint(f, "splitContainer2_Panel1_Paint", Map(f), out bmp), Map(f).Size);
                Assert.True(Near(bmp, new Point(bmp.Width / 2, bmp.Height / 2), Color.Red));
                // Moving the splitter narrows Panel1 to 200 px, and the Fit handler then refits
                // the track to the new width.
                Forms.Get<SplitContainer>(f, "splitContainer2").SplitterDistance = 200;
                Forms.Call(f, "fitToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal(200, Map(f).Width);
                AssertFitted(Paint(f), Map(f).Size);
            }
        }

        [Fact]
        public void EveryRatioOfTheZoomDialogZoomsTheFittedViewAboutItsCentre()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                Point[] fit = Paint(f);
                // The shift moves the view centre away from the fitted one, so the checks show
                // that zooming keeps whichever centre is current.
                M.shift_MapBmpMgr(-30, 20);
                double[] c = Center();
                frmSelZoom dlg = new frmSelZoom(f);
                dlg.setCheck(1);
                foreach (string name in new[] { "rB1000", "rB750", "rB500", "rB200", "rB100", "rB75", "rB50", "rB25", "rB10" })
                {
                    RadioButton rb = Forms.Get<RadioButton>(dlg, name);
                    // Checking a button runs the dialog's handler, which sets frmMain's zoom index
                    // to the factor matching the button's Tag.
                    rb.Checked = true;
                    double ratio = double.Parse((string)rb.Tag);
                    Assert.Equal(ratio, Forms.Get<double[]>(f, "m_zoomfactor")[Forms.Get<int>(f, "m_zoomindex")]);
                    Assert.Equal(c[0], Center()[0], 9);
                    Assert.Equal(c[1], Center()[1], 9);
                    Point[] z = Paint(f);
                    // The spread from the first to the last fix scales by the ratio; because
                    // pixels are truncated, a 100 px fitted spread at ratio 0.5 may land anywhere
                    // from 48 to 52.5.
                    Assert.InRange(z[9].X - z[0].X, ratio * (fit[9].X - fit[0].X) - 2, ratio * (fit[9].X - fit[0].X + 1) + 2); // truncated pixels
                }
            }
        }

        [Fact]
        public void CenteringPutsThePositionMarkAtTheCentre()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                Paint(f);
                DataGridView log = Forms.Get<DataGridView>(f, "dGVTracklog");
                // Selecting row 7 of the track log makes fix 7 the position that Centering moves
                // to the middle.
                log.CurrentCell = log.Rows[7].Cells[0];
                Forms.Call(f, "centeringToolStripMenuItem_Click", f, EventArgs.Empty);
                Point p = Paint(f)[7];
                // Halving an odd size in integers can put the centre either side of the middle,
                // hence the one-pixel range.
                Assert.InRange(p.X, Map(f).Width / 2 - 1, Map(f).Width / 2);
                Assert.InRange(p.Y, Map(f).Height / 2 - 1, Map(f).Height / 2);
            }
        }

        [Fact]
        public void DraggingTheMapPansTheTrackWithTheMouse()
        {
            using (frmMain f = Open(Igc(Forms.TempDir())))
            {
                Point before = Paint(f)[0];
                Forms.Set(f, "m_mousedown", new Point(50, 50)); // the left press (its changePlaying needs frmVideo)
                // The mouse goes from the press at 50,50 to 80,60, which is the 30 right and 10
                // down that the track is expected to move.
                Forms.Call(f, "splitContainer2_Panel1_MouseMove", f, new MouseEventArgs(MouseButtons.Left, 0, 70, 45, 0));
                Forms.Call(f, "splitContainer2_Panel1_MouseMove", f, new MouseEventArgs(MouseButtons.Left, 0, 80, 60, 0));
                Forms.Call(f, "splitContainer2_Panel1_MouseUp", f, new MouseEventArgs(MouseButtons.Left, 1, 80, 60, 0));
                Point after = Paint(f)[0];
                Assert.Equal(new Point(before.X + 30, before.Y + 10), after);
            }
        }

        [Fact]
        public void AnOpenedMapIsDrawnUnderTheTrackWhereItsCoordinatesSay()
        {
            string dir = Forms.TempDir();
            try
            {
                using (frmMain f = Open(Igc(dir), MapInfo(dir)))
                {
                    Assert.True(M.IsMapLoaded_MapBmpMgr());
                    Bitmap bmp;
                    Point[] pts = Paint(f, "splitContainer2_Panel1_Paint", Map(f), out bmp);
                    Assert.InRange(pts[0].X, Map(f).Width / 2 - 1, Map(f).Width / 2); // Centering(0) after the load
                    Assert.InRange(pts[9].X - pts[0].X, 119, 121); // 0.012 deg at the image's 10000 px per degree
                    // Fix 4 lies over the image, so the red track must still be drawn on top of
                    // the map there.
                    Assert.True(Near(bmp, pts[4], Color.Red));
                    var at = new Func<double, double, int>((lat, lon) =>
                    {
                        double x = 0, y = 0;
                        // The conversion uses the current view, so reading the bitmap at the
                        // result checks that the image was drawn where its info file places it.
                        M.Geocoord2Pixel_MapBmpMgr(lat, lon, ref x, ref y);
                        return bmp.GetPixel((int)x, (int)y).ToArgb();
                    });
                    // 139.005E lies in the lime west half and 139.015E in the yellow east half;
                    // 138.999E is west of the image and 35.0105N is north of it, where nothing is
                    // drawn and the new bitmap's pixel stays 0.
                    Assert.Equal(Color.Lime.ToArgb(), at(35.008, 139.005));
                    Assert.Equal(Color.Yellow.ToArgb(), at(35.0015, 139.015));
                    Assert.Equal(0, at(35.008, 138.999));
                    Assert.Equal(0, at(35.0105, 139.005));
                }
            }
            finally
            {
                // Loading a missing info file returns false and leaves no map loaded, so the image
                // stays out of later tests' paints.
                Assert.False(M.loadMapInfo_MapBmpMgr(Path.Combine(dir, "none.dat"))); // unloads it for the other tests
            }
        }

        [Fact]
        public void GPSDownloadDrawsTheStoredTrackFittedToItsPanel()
        {
            // GPSDownload draws whatever the native store holds, so the store is cleared and
            // filled from the IGC file before the form is created.
            G.DeleteTrackAll_GMPF();
            Assert.True(G.ReadIGCFile_GMPF(Igc(Forms.TempDir()), 1));
            using (var f = new gpsdownload::GPSDownload.frmMain())
            {
                Panel panel = Forms.Get<Panel>(f, "panel1");
                Bitmap bmp;
                AssertFitted(Paint(f, "panel1_Paint", panel, out bmp), panel.Size);
                Assert.True(Near(bmp, new Point(bmp.Width / 2, bmp.Height / 2), Color.Red));
                int height = panel.Height;
                // The second paint must refit to the shorter panel without any Fit call.
                f.ClientSize = new Size(f.ClientSize.Width, f.ClientSize.Height / 2); // the docked panel gets lower
                Assert.True(panel.Height < height);
                AssertFitted(Paint(f, "panel1_Paint", panel, out bmp), panel.Size);
            }
        }

        [Fact]
        public void CenteringAndGetCenterRoundTripAndAShiftMovesPointsWithTheDrag()
        {
            // The 300x200 draw size has its centre pixel at 150,100.
            Fit(46.01, 7.0, 46.0, 7.02, 300, 200);
            M.centering_MapBmpMgr(46.003, 7.017);
            Assert.Equal(new[] { 46.003, 7.017 }, Center().Select(v => Math.Round(v, 9)));
            double x = 0, y = 0, x2 = 0, y2 = 0;
            M.Geocoord2Pixel_MapBmpMgr(46.003, 7.017, ref x, ref y);
            Assert.Equal(new[] { 150.0, 100.0 }, new[] { Math.Round(x, 6), Math.Round(y, 6) });
            // A shift of 12,-7 moves a point's pixel by exactly that amount, as a drag does.
            M.shift_MapBmpMgr(12, -7);
            M.Geocoord2Pixel_MapBmpMgr(46.003, 7.017, ref x2, ref y2);
            Assert.Equal(new[] { x + 12, y - 7 }, new[] { Math.Round(x2, 6), Math.Round(y2, 6) });
        }

        [Fact]
        public void FitGivesTheSameGroundDistancePerPixelAcrossAndDown()
        {
            Fit(60.01, 10.0, 60.0, 10.01, 400, 400);
            double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
            M.Geocoord2Pixel_MapBmpMgr(60.01, 10.0, ref x0, ref y0);
            M.Geocoord2Pixel_MapBmpMgr(60.0, 10.01, ref x1, ref y1);
            // Latitude fills the height, with the north edge at y=0 and the south edge at y=400.
            Assert.Equal(new[] { 0.0, 400.0 }, new[] { Math.Round(y0, 6), Math.Round(y1, 6) });
            // A degree of longitude covers cos(latitude) times the ground of a degree of latitude,
            // so the x spread over the y spread is cos 60.005, about 0.5; the region is then about
            // 200 px wide, centred at x=200.
            Assert.Equal(Math.Cos(60.005 * Math.PI / 180), (x1 - x0) / (y1 - y0), 9);
            Assert.Equal(200.0, (x0 + x1) / 2, 6);
        }

        [Fact]
        public void AnEmptyRegionGivesAFiniteView()
        {
            // With a zero-size region and a zero draw size, the converted pixel and the centre
            // must stay finite even after zooming.
            Fit(0, 0, 0, 0, 0, 0);
            M.setZoom_MapBmpMgr(2);
            double x = 0, y = 0;
            M.Geocoord2Pixel_MapBmpMgr(0.001, 0.001, ref x, ref y);
            Assert.All(new[] { x, y }.Concat(Center()), v => Assert.False(double.IsNaN(v) || double.IsInfinity(v)));
        }

        [Fact]
        public void AMissingOrForeignMapInfoFileLoadsNoMap()
        {
            string dir = Forms.TempDir();
            File.WriteAllLines(Path.Combine(dir, "other.dat"), new[] { "Something else", "map.png", "35.01 139.00 35.00 139.02" });
            File.WriteAllLines(Path.Combine(dir, "noimage.dat"), new[] { "Garmap CE", "missing.png", "35.01 139.00 35.00 139.02" });
            // none.dat is never written, other.dat has the wrong header and noimage.dat names an
            // image that does not exist.
            foreach (string name in new[] { "none.dat", "other.dat", "noimage.dat" })
            {
                Assert.False(M.loadMapInfo_MapBmpMgr(Path.Combine(dir, name)));
                // None of the failed loads may leave a map loaded behind.
                Assert.False(M.IsMapLoaded_MapBmpMgr());
            }
        }
    }
}
