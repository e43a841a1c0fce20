/*
 * Main window of a viewer that loads GPS track logs into a native track store through
 * CGarmapFileDLLWrapper, projects them through CMapBmpManagerDLLWrapper onto an optional map
 * bitmap, and shows them as a map trace, an altitude graph and several grids, kept in step with a
 * separate video window by time. The store holds one file's tracks at a time, and m_currentTrackNo
 * picks which of them every query reads; extra tracks are copied into managed arrays so the main
 * file can be loaded back afterwards. Map and graph pixel arrays are built lazily in the paint
 * handlers whenever their valid flag is false, so any change to the view or data only needs to
 * clear the flag and invalidate. Loading follows one order: load the file, fill the track combo,
 * run ProcessNewTrackData (analysis, scales, lists), then repaint and refill the analysis grids.
 * m_fIgnoreEvent is raised while code changes combo boxes and grids itself, so their selection
 * handlers do not react to those changes.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeoCalcDLLWrapper;
using GarmapFileDLLWrapper;
using MapBmpManagerDLLWrapper;
using FlightAnalysisDLLWrapper;
using PROJECT_FILE;


#endregion Using Directives


namespace VideoTrack
{
    /// <summary>
    /// VideoTrack main form
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Zoom steps chosen by Ctrl+wheel, by setZoom and by the zoom dialog; setZoom accepts a
        /// ratio only when it equals one of these entries exactly. m_zoomindex points into this
        /// table, and index 4 is the 1.0 step that startup, File New and map loading return to.
        /// </summary>
        private double[] m_zoomfactor = { 0.1, 0.25, 0.5, 0.75, 1, 2, 5, 7.5, 10 };
        private int m_zoomindex = 4;
        /// <summary>
        /// Drag anchor for panning the map. A negative coordinate means no drag is in progress:
        /// MouseMove pans only while both X and Y are zero or more, a left-button press on the map
        /// sets it, and MouseUp writes the -99999 sentinel back.
        /// </summary>
        private Point m_mousedown = new Point(-99999, -99999);
        /// <summary>
        /// Threshold passed to every GetInAirFromTo_GMPF call, so the analysis range, the takeoff
        /// time sent to the video window, the flight property list and the altitude graph's time
        /// axis all split the track into airborne spans the same way.
        /// </summary>
        private const double m_flyingThreshold = 8;

        /// <summary>
        /// Raised while code itself changes the track combo or the grids; the selection handlers
        /// for the combo, the track log grid and both analysis grids return at once while it is
        /// true. Several methods clear it in a finally block, so an exception does not leave it
        /// set.
        /// </summary>
        private bool m_fIgnoreEvent = false;

        /// <summary>
        /// Zero-based index of the track inside the loaded file, equal to the combo box index;
        /// every wrapper call that takes a track number gets this value.
        /// </summary>
        private int m_currentTrackNo = 0;

        /// <summary>
        /// Map pixel positions of the current track, one array per segment. The first index is the
        /// store's 1-based segment number minus one, the second is the point's place inside that
        /// segment.
        /// </summary>
        private Point[][] s_trackpoints = null;
        /// <summary>
        /// When false, the next paint of the map panel rebuilds s_trackpoints, the added-track
        /// plots and the analysis overlay before drawing. Anything that moves, zooms or refits the
        /// map view sets it false.
        /// </summary>
        private bool fTrackPixelDataValid = false;
        /// <summary>
        /// Zero-based segment index and in-segment index of the point where the main glider mark is
        /// drawn; -1 in either means no mark on the map and no black line on the altitude graph.
        /// </summary>
        private int m_playingposition_sgno = -1;
        private int m_playingposition_sgdno = -1;

        /// <summary>
        /// Files behind the current view, where an empty string means none. The context menu is
        /// enabled only when both the track log and video names are set, and the project file
        /// stores all three.
        /// </summary>
        private string m_TrackLogFilename = "";
        private string m_MapFilename = "";
        private string m_VideoFilename = "";

        /// <summary>
        /// Track-wide data number of the point nearest the mouse on the map, shown as a red line on
        /// the altitude graph; -1 while the mouse is not over the map.
        /// </summary>
        private int m_nearestDataNo = -1;

        /// <summary>
        /// Altitude graph pixel positions, indexed exactly like s_trackpoints, so one segment and
        /// point pair addresses the same fix in both arrays.
        /// </summary>
        private Point[][] s_altgrath = null;
        /// <summary>
        /// Rebuild flag for s_altgrath, checked by the altitude tab's paint handler in the same way
        /// fTrackPixelDataValid is checked for the map.
        /// </summary>
        private bool fAltPixelDataValid = false;

        /// <summary>
        /// Draws the glider mark and invalidates its area, for the main track and for each added
        /// track.
        /// </summary>
        private CFlyingGlider m_flyingGlider = new CFlyingGlider();

        /// <summary>
        /// Video window; createVideoFrom replaces it with a new instance when it is missing or has
        /// been disposed.
        /// </summary>
        private frmVideo m_frmVideo = null;
        /// <summary>
        /// Heading used to rotate the main glider mark, stored as a whole number cast from the
        /// direction value; set by UpdateTracklogPosition.
        /// </summary>
        private int m_direction = 0;

        /// <summary>
        /// Offset added to altitudes wherever they are shown as text: grids, status bar, flight
        /// data list and big display. The altitude graph plots raw values, and climb gains and
        /// height losses are differences, so the offset cancels there.
        /// </summary>
        private double m_altcal = 0;

        /// <summary>
        /// Turns unix time into X pixels and altitude into Y pixels for the altitude graph; its
        /// scales are set by SetTrackViewParameter and SetAltGraphParameter.
        /// </summary>
        private CAltPlotData m_apd = new CAltPlotData();

        /// <summary>
        /// Options form, loaded at startup and saved on close and after the options dialog; it also
        /// holds the folder each open dialog starts in.
        /// </summary>
        private frmOptions m_frmOptions = new frmOptions();

        /// <summary>
        /// First and last track-wide data numbers fed to the flight analysis, -1 when no airborne
        /// span was found. Climb and glide indices returned by the analysis count from the start
        /// value, so every lookup adds it back.
        /// </summary>
        private int m_flightAnalysisStartDno = -1;
        private int m_flightAnalysisEndDno = -1;
        /// <summary>
        /// Map pixels of the climb or glide row selected in the Lift or L/D grid, drawn as a thick
        /// black line; null when neither of those tabs is active.
        /// </summary>
        private Point[] s_trackAnalysisPoints = null;


        /// <summary>
        /// Added tracks kept as copies, since the store holds one file at a time. The four lists
        /// grow together in buildAddTrackLogData and are cleared together by File New, so index t
        /// means the same added track in each; row t+1 of the multi-flight grid belongs to it too.
        /// </summary>
        private List<CTrackLog[]> s_addtracks = new List<CTrackLog[]>();
        private List<Point[]> s_addtrackplots = new List<Point[]>();
        private List<Point[]> s_addaltgrhs = new List<Point[]>();
        private List<CAddTrackInfo> s_addtrackinfo = new List<CAddTrackInfo>();
        /// <summary>
        /// Colours of added tracks by index. With seven entries, added tracks past the seventh get
        /// no line, no glider mark and no row colour.
        /// </summary>
        Color[] cltbl = { Color.Blue, Color.Green, Color.Fuchsia, Color.Brown, Color.Yellow, Color.Orange, Color.Cyan };

        /// <summary>
        /// Altitude graph hover state: mouse moves drive the cursor only after MouseHover has set
        /// the flag, and MouseLeave clears it. The stored mouse position is what altxpos_to_dno
        /// converts.
        /// </summary>
        private bool m_altgraph_hoverIn = false;
        private Point m_altgrh_mousepos = new Point(-1, -1);

        /// <summary>
        /// Track data number picked by the last mouse press on the map or the altitude graph, kept
        /// so the context menu items act on the point where the menu was opened.
        /// </summary>
        private int m_changePlaying_dno = 0;

        /// <summary>
        /// Window showing speed, altitude, vertical speed and L/D; it is made once with the main
        /// form and only hidden and shown afterwards.
        /// </summary>
        private frmBigDisplay m_frmBigDisplay = new frmBigDisplay();
        /// <summary>
        /// Saved video window bounds: [0] is the position and [1] the size, filled by
        /// notifyVideoClose. While the saved position is not positive in both X and Y, the video
        /// window is placed next to the main form instead.
        /// </summary>
        private Point[] m_frmVidoProp = { new Point(0, 0), new Point(0, 0) };

        public frmMain()
        {
            InitializeComponent();
            // Wheel events are subscribed here in code; with Ctrl held they step through the zoom
            // table.
            this.MouseWheel += new MouseEventHandler(frmMain_MouseWheel);
        }

        /// <summary>
        /// Win Form load
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Startup runs in this order: multi-flight grid columns, the video window, the glider
            // shape, saved options, any files named on the command line, and last the analysis
            // centering threshold. One try block covers all steps, so an exception skips the rest
            // and is shown in a message box.
            try
            {
                initMultiFlightlist();

                // The video window has to exist before command-line files are opened, because the
                // video branch of processOpenFilelist and openProjectFile use m_frmVideo directly.
                createVideoFrom();

                m_flyingGlider.setup_glider_shape();
                                
                m_frmOptions.load(m_frmOptions.OptionFilename);

                openFile_from_CommandLineArgs();

                CFlightAnalysisDLLWrapper.SetCenteringThresholdFlightData(2.0, 45.0);

                btnTest1.Visible = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:frmMain_Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are written back on every close, including folder paths changed by the open
            // dialogs during the session.
            m_frmOptions.save(m_frmOptions.OptionFilename);
        }




        /// <summary>
        /// Mouse wheel event on main frame
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">mouse argument</param>
        private void frmMain_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Each wheel event moves one step, up for a positive Delta and down otherwise,
                    // then the index is clamped to the table. From index 8 (factor 10) a step up
                    // stays at 8; from index 0 a step down stays at 0; from 4 a step up gives
                    // index 5 and factor 2.
                    m_zoomindex += (0 < e.Delta) ? 1 : -1;
                    if (m_zoomfactor.Length <= m_zoomindex)
                    {
                        m_zoomindex = m_zoomfactor.Length - 1;
                    }
                    else if (0 > m_zoomindex)
                    {
                        m_zoomindex = 0;
                    }
                    setZoom(m_zoomfactor[m_zoomindex]);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:frmMain_MouseWheel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// open file from command line arg list
        /// </summary>
        private void openFile_from_CommandLineArgs()
        {
            try
            {

                // GetCommandLineArgs puts the program's own path first, followed by the arguments;
                // every entry goes through the same file kind check in processOpenFilelist.
                processOpenFilelist(Environment.GetCommandLineArgs());

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:openFile_from_CommandLineArgs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// set alt calibration
        /// </summary>
        /// <param name="ac">calibration alt</param>
        public void setAltCal(double ac)
        {
            // Stores the offset, then rewrites only the altitude column (cell 1, as laid out by
            // UpdateTracklogList) of each track log row; other grids pick up the offset the next
            // time they are filled. Example: a raw altitude of 1234.4 with an offset of 20 shows
            // as 1254.
            m_altcal = ac;

            // Rows are taken to match the current track's points one for one, which holds after
            // UpdateTracklogList has run for the same track.
            int Count = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
            for (int dno = 0; dno < Count; dno++)
            {
                double Latitude = 0.0;
                double Longitude = 0.0;
                double Altitude = 0.0;
                double Velocity = 0.0;
                double Direction = 0.0;
                double lbyd = 0.0;
                double verticalspeed = 0.0;
                int unixutc = 0;


                getTracklogData(dno, ref Latitude, ref Longitude, ref Altitude, ref Velocity, ref Direction, ref lbyd, ref verticalspeed, ref unixutc);

                dGVTracklog.Rows[dno].Cells[1].Value = (Altitude + m_altcal).ToString("F0");

            }
        }

        /// <summary>
        /// get track data
        /// </summary>
        /// <param name="dno">data no</param>
        /// <param name="lat">returned latitude</param>
        /// <param name="lon">returned longitude</param>
        /// <param name="alt">returned altitude</param>
        /// <param name="vel">returned velocity</param>
        /// <param name="dir">returned direction</param>
        /// <param name="lbyd">returned grade</param>
        /// <param name="unixutc">returned unixtime</param>
        /// <returns></returns>
        private bool getTracklogData(int dno, ref double lat, ref double lon, ref double alt, ref double vel, ref double dir, ref double lbyd, ref double verticalSpeed, ref int unixutc)
        {
            // Fills the out values for one point of the current track and returns true. It returns
            // false when no track is loaded, when dno lies outside 0 to count-1, or when a wrapper
            // call throws; values not reached keep what the caller passed, which is why every
            // caller starts them at 0.
            bool ret = false;
            try
            {
                int count = CGarmapFileDLLWrapper.GetTrackCount_GMPF();

                if (0 == count)
                {
                    return false;
                }

                int datacount = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                if (0 > dno || datacount <= dno)
                {
                    return false;
                }


                // Latitude, longitude and altitude come straight from point dno, while the heading
                // is read for the following point, dno+1.
                CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, dno, ref lat, ref lon, ref alt);
                dir = CGarmapFileDLLWrapper.GetTrackDirection_GMPF(m_currentTrackNo, dno + 1);


                // Speed is the distance over the span from dno-1 to dno+1 divided by that span's
                // elapsed time, times 3.6 to turn metres per second into the km/h shown in the
                // lists. Example: 30 m over 2 s is 15 m/s, shown as 54.0. A span without positive
                // time gives 0.
                double time = CGarmapFileDLLWrapper.GetElapsedTime_GMPF(m_currentTrackNo, dno - 1, dno + 1);
                vel = (time > 0.0) ? CGarmapFileDLLWrapper.GetTrackDistance_GMPF(m_currentTrackNo, dno - 1, dno + 1) / time * 3.6 : 0.0;

                // L/D and vertical speed use the same neighbour span; see calcFlightData.
                calcFlightData(dno, ref lbyd, ref verticalSpeed);

                unixutc = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, dno);


                ret = true;
            }
            catch (System.Exception ex_t)
            {
                MessageBox.Show(ex_t.Message, "ERROR:getTracklogData", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
 
            return ret;
        }

        /// <summary>
        /// calc lbyd & verticalspeed
        /// </summary>
        /// <param name="dno">data no</param>
        /// <param name="LbyD">returned L by D</param>
        /// <param name="VerticalSpeed">returned verticalspeed</param>
        private void calcFlightData(int dno, ref double LbyD, ref double VerticalSpeed)
        {
            // Works from the two neighbours of dno. At the first or last point one neighbour is
            // outside the track, so the method returns and both outputs keep the caller's values.
            try
            {
                int datacount = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                int si = dno - 1;
                int ei = dno + 1;
                if (0 > si || datacount <= si)
                {
                    return;
                }
                if (0 > ei || datacount <= ei)
                {
                    return;
                }


                double dist = CGarmapFileDLLWrapper.GetTrackDistance_GMPF(m_currentTrackNo, si, ei);

                double zaxis_start = 0.0;
                double zaxis_end = 0.0;
                double t = 0.0;
                // Only altitudes are wanted, so latitude and longitude of both neighbours go into
                // the scratch variable t.
                CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, si, ref t, ref t, ref zaxis_start);
                CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, ei, ref t, ref t, ref zaxis_end);

                // L/D is the distance between the neighbours over the height lost between them;
                // with equal altitudes it is left as passed in. Example: 120 over a drop from 1000
                // to 990 gives 12, while a climb gives a negative value.
                if (zaxis_start != zaxis_end)
                {
                    LbyD = dist / (zaxis_start - zaxis_end);
                }

                // Vertical speed is altitude change over the same span's time, positive when
                // climbing: going from 1000 to 990 in 4 seconds gives -2.5.
                double time = CGarmapFileDLLWrapper.GetElapsedTime_GMPF(m_currentTrackNo, si, ei);
                VerticalSpeed = (zaxis_end - zaxis_start) / time;  
            }
            catch (System.Exception ex_t)
            {
                MessageBox.Show(ex_t.Message, "ERROR:calcFlightData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// show movie frame
        /// </summary>
        private void createVideoFrom()
        {
            try
            {
                // A closed form is disposed and cannot be shown again, so a new one is made when
                // the old one is missing or disposed; otherwise the same window is reused.
                if (null == m_frmVideo)
                {
                    m_frmVideo = new frmVideo();
                }
                else if (m_frmVideo.IsDisposed)
                {
                    m_frmVideo = new frmVideo();
                }

                m_frmVideo.setfrmMain(this);

                // Sizes the video window to the big display's width and to the main form's height
                // minus the big display's height.
                m_frmVideo.Height = this.Height - m_frmBigDisplay.Height;
                m_frmVideo.Width = m_frmBigDisplay.Width;

                // A newly made window has no takeoff time yet, so the current track's is sent
                // again; with no track loaded nothing is sent.
                SendTakeoffTime();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:createVideoFrom", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_TrackLogFilename = "";
            }
        }




        /// <summary>
        /// action of menu[File]->[New]
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // Empties the native track and waypoint store first, since every later query reads
                // from it.
                CGarmapFileDLLWrapper.DeleteTrackAll_GMPF();
                CGarmapFileDLLWrapper.DeleteWaypointAll_GMPF();

                // Resets every field to its startup value so a new session starts from the same
                // state as a fresh start. The flag is held while the lists are cleared, so their
                // selection events do not run on the emptied data.
                m_fIgnoreEvent = true;
                m_currentTrackNo = 0;
                s_trackpoints  = null;
                fTrackPixelDataValid = false;
                m_zoomindex = 4;
                m_mousedown = new Point(-99999, -99999);
                m_playingposition_sgno = -1;
                m_playingposition_sgdno = -1;

                m_TrackLogFilename ="";
                m_MapFilename = "";
                m_VideoFilename = "";

                m_nearestDataNo = -1;
                s_altgrath = null;
                fAltPixelDataValid = false;
                // Closing the video window disposes it; createVideoFrom makes a new one when the
                // next video is opened.
                m_frmVideo.Close();
                m_direction = 0;
                m_altcal = 0;
                m_flightAnalysisStartDno = -1;
                m_flightAnalysisEndDno = -1;
                s_trackAnalysisPoints = null;

                s_addtracks.Clear();
                s_addtrackplots.Clear();
                s_addaltgrhs.Clear();
                s_addtrackinfo.Clear();

                m_altgrh_mousepos = new Point(-1, -1);
                m_altgraph_hoverIn = false;

                // The big display is cleared and hidden rather than closed, so the same instance
                // serves the next session.
                m_frmBigDisplay.clear();
                m_frmBigDisplay.Hide();

                // Only rows are removed; the multi-flight columns made at startup stay, so
                // processOpenFilelist can add row 0 again. The other grids rebuild their columns
                // when next filled.
                dGVTracklog.Rows.Clear();
                dGVMultiFlight.Rows.Clear();
                dGVFliAnaLbyD.Rows.Clear();
                dGVFlightAnalysis.Rows.Clear();
                this.Text = "Video Track";

                cBSelTrackNo.Items.Clear();
                lBFlightProperty.Items.Clear();
                lBFlightData.Items.Clear();
                m_fIgnoreEvent = false;

                // Both views repaint with no cached pixel data and no glider position.
                splitContainer2.Panel1.Invalidate();
                tPAlt.Invalidate();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:newToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_TrackLogFilename = "";
            }

        }

        


        /// <summary>
        /// action of menu[File]->[Open Track Log]
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void openTrackLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // One handler serves the Open and Add menu items and the toolbar Open button; the
                // sender picks the dialog title, whether several files may be chosen, and which
                // branch runs below.
                openFileDialog1.Title = (sender == addTrackLogToolStripMenuItem) ? "Add track log" : "Open track log";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Filter = "Track log(*.igc;*.gm2)|*.igc;*.gm2|all(*.*)|*.*";
                openFileDialog1.InitialDirectory = m_frmOptions.TracklogFolderPath;
                openFileDialog1.FileName = "";
                openFileDialog1.Multiselect = (sender == addTrackLogToolStripMenuItem) ? true : false;
                if (DialogResult.OK != openFileDialog1.ShowDialog())
                {
                    return;
                }


                // Holds one name for Open and one or more for Add.
                string[] fn_list = openFileDialog1.FileNames;


                // Open replaces the current track and remembers the folder for the next dialog;
                // Add keeps the loaded track and appends each chosen file as an extra track.
                if (sender == openTrackLogToolStripMenuItem || sender == tSBOpenTrackLog)
                {
                    m_frmOptions.TracklogFolderPath = Path.GetDirectoryName(openFileDialog1.FileName);
                    m_TrackLogFilename = openFileDialog1.FileName;
                    processOpenFilelist(fn_list);
                }
                else
                {
                    addTrackLog(fn_list);
                }
                
                

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:openTrackLogToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_TrackLogFilename = "";
            }
        }





    /// <summary>
    /// load track log file
    /// </summary>
    /// <param name="filename">log file</param>
    /// <returns>status</returns>
        private bool LoadTrackLog(string filename)
        {
            bool ret = false;
            try
            {
                // The store holds one file at a time: earlier tracks and waypoints are dropped
                // even when the new file then fails to load.
                CGarmapFileDLLWrapper.DeleteTrackAll_GMPF();
                CGarmapFileDLLWrapper.DeleteWaypointAll_GMPF();

                CFilenameMgr fmgr = new CFilenameMgr();
                // The kind is decided by CFilenameMgr; a name that matches neither track kind
                // returns false without loading anything.
                if (fmgr.JudgeFiletype(filename, CFilenameMgr.FileKind.GARMAPFILE))
                {
                    ret = CGarmapFileDLLWrapper.Load_GMPF(filename);
                }
                else if (fmgr.JudgeFiletype(filename, CFilenameMgr.FileKind.IGCFILE))
                {
                    ret = CGarmapFileDLLWrapper.ReadIGCFile_GMPF(filename, 1);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:LoadTrackLog", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// set track list
        /// </summary>
        private void SetTrackName_to_TrackSelControl()
        {
            try
            {
                // Entries are rebuilt from the store in track order, so an item's index equals its
                // track number.
                cBSelTrackNo.Items.Clear();
                if (CGarmapFileDLLWrapper.GetTrackCount_GMPF() == 0)
                {
                    return;
                }

                for (int i = 0; i < CGarmapFileDLLWrapper.GetTrackCount_GMPF(); i++)
                {
                    string Name = string.Empty;
                    CGarmapFileDLLWrapper.GetTrackName_GMPF(i, ref Name);

                    cBSelTrackNo.Items.Add(Name);
                }

                m_currentTrackNo = 0;
                // Setting entry 0 raises SelectedIndexChanged, and the flag makes that handler
                // return at once, so callers must process the new data themselves, as
                // processOpenFilelist does with ProcessNewTrackData.
                m_fIgnoreEvent = true;
                cBSelTrackNo.SelectedIndex = 0;
                m_fIgnoreEvent = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:SetTrackName_to_TrackSelControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }






        /// <summary>
        /// when new track data load from log file
        /// </summary>
        private void ProcessNewTrackData()
        {
            try
            {
                
                // All pixel caches, the analysis overlay and the glider position refer to the
                // previous track, so they are dropped and rebuilt on the next paint.
                s_trackpoints = null;
                fTrackPixelDataValid = false;
                s_altgrath = null;
                fAltPixelDataValid = false;
                
                s_trackAnalysisPoints = null;

                m_playingposition_sgno = -1;
                m_playingposition_sgdno = -1;
                
                // Analysis runs before the property list is filled, since UpdateFlightProperty
                // reads the average speed and the centering counts from the analysis results.
                DoAnalysisFlight();
                UpdateFlightProperty();

                    
                // View and graph scales are set before the lists are filled and before any paint
                // rebuilds pixel data from them.
                SetTrackViewParameter();
                SetAltGraphParameter();

                UpdateTracklogList();
                // The title shows the loaded file's name without its folder.
                this.Text = "Video Track - "+Path.GetFileName(m_TrackLogFilename);

                SendTakeoffTime();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:ProcessNewTrackData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void UpdateTracklogList()
        {
            try
            {
                // The flag keeps SelectionChanged from moving the glider while rows are removed
                // and added. Columns are rebuilt every time, and their order fixes the cell
                // indices below and in setAltCal, where cell 1 is altitude.
                m_fIgnoreEvent = true;
                dGVTracklog.Rows.Clear();
                dGVTracklog.Columns.Clear();
                if (CGarmapFileDLLWrapper.GetTrackCount_GMPF() == 0)
                {
                    return;
                }

                int a = 0;
                dGVTracklog.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dGVTracklog.Columns.Add("_time", "time");
                dGVTracklog.Columns[a++].Width = 60;
                dGVTracklog.Columns.Add("_alt", "alt[m]");
                dGVTracklog.Columns[a++].Width = 60;
                dGVTracklog.Columns.Add("_speed", "V[km/h]");
                dGVTracklog.Columns[a++].Width = 60;
                dGVTracklog.Columns.Add("_vs", "VSP[m/s]");
                dGVTracklog.Columns[a++].Width = 60;

                dGVTracklog.Columns.Add("_lat", "latitude");
                dGVTracklog.Columns[a++].Width = 70;
                dGVTracklog.Columns.Add("_lon", "longitude");
                dGVTracklog.Columns[a++].Width = 70;

                // An empty, wide last column fills the rest of the grid's width.
                dGVTracklog.Columns.Add("_dummy", "");
                dGVTracklog.Columns[a++].Width = 300;
                for (int i = 0; i < a; i++)
                {
                    dGVTracklog.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }


                int DataCount = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                // RowCount makes all rows at once and each row is then filled, so a row's index
                // equals its track data number, which dGVTracklog_SelectionChanged relies on.
                dGVTracklog.RowCount = DataCount;
                for (int dno = 0; dno < DataCount; dno++)
                {
                    double Latitude = 0.0;
                    double Longitude = 0.0;
                    double Altitude = 0.0;
                    double Velocity = 0.0;
                    double Direction = 0.0;
                    int unixutc = 0;
                    double verticalSpeed = 0.0;
                    double LbyD = 0.0;

                    getTracklogData(dno, ref Latitude, ref Longitude, ref Altitude, ref Velocity, ref Direction, ref LbyD, ref verticalSpeed, ref unixutc);


                    // Times are stored as unix UTC seconds and shown in local time.
                    DateTime dt = UnixTime.FromUnixTime(unixutc);
                    String TimeData = System.TimeZone.CurrentTimeZone.ToLocalTime(dt).ToLongTimeString();
                    String AltData = (Altitude + m_altcal).ToString("F0");
                    String VelData = Velocity.ToString("F1");
                    String VSpdData = verticalSpeed.ToString("F1");


                    // Coordinates are shown as text from CAngleUnit.toDMS.
                    String LatData = new CAngleUnit(Latitude).toDMS();
                    String LonData = new CAngleUnit(Longitude).toDMS();

                    a = 0;
                    dGVTracklog.Rows[dno].Cells[a++].Value = TimeData;
                    dGVTracklog.Rows[dno].Cells[a++].Value = AltData;
                    dGVTracklog.Rows[dno].Cells[a++].Value = VelData;
                    dGVTracklog.Rows[dno].Cells[a++].Value = VSpdData;

                    dGVTracklog.Rows[dno].Cells[a++].Value = LatData;
                    dGVTracklog.Rows[dno].Cells[a++].Value = LonData;


                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateTracklogList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_fIgnoreEvent = false;
            }
        }

        /// <summary>
        /// do flight analysis
        /// </summary>
        private void DoAnalysisFlight()
        {
            try
            {
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);

                int sdno = -1;
                int edno = -1;
                int fromDno = 0;
                int toDno = 0; 

                // Segments are numbered from 1. The analysis range runs from the start of the
                // first segment with an airborne span to the end of the last such span, taking in
                // any ground time between. Example: spans 10 to 50 in segment 1 and 80 to 120 in
                // segment 3 give 10 to 120.
                for (int i = 1; i <= SegCount; i++)
                {

                    CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, i, m_flyingThreshold, ref fromDno, ref toDno);
                    // A span whose start is not before its end is not airborne and is skipped.
                    if (fromDno >= toDno)
                    {
                        continue;
                    }



                    if (0 > sdno)
                    {
                        sdno = fromDno;
                        edno = toDno;
                    }
                    else if( 0 <= sdno )
                    {
                        edno = toDno;
                    }
                    
                }

                // Kept so climb and glide indices, which count from the first fed point, can be
                // turned back into track data numbers.
                m_flightAnalysisStartDno = sdno;
                m_flightAnalysisEndDno = edno;

  
                // The previous track's points are cleared, then each point in the range is fed
                // with position, altitude and time before the analysis runs.
                CFlightAnalysisDLLWrapper.ClearFlightData();

                // If no segment was airborne, sdno and edno stay -1 and no point is added.
                for (int dno = sdno; 0 <= dno && dno <= edno; dno++)
                {
                    double Latitude = 0.0;
                    double Longitude = 0.0;
                    double Altitude = 0.0;
                    double Velocity = 0.0;
                    double Direction = 0.0;
                    int unixutc = 0;
                    double LbyD = 0.0, VSpeed = 0.0;

                    getTracklogData(dno, ref Latitude, ref Longitude, ref Altitude, ref Velocity, ref Direction, ref LbyD, ref VSpeed, ref unixutc);


                    CFlightAnalysisDLLWrapper.AddFlightData(Latitude, Longitude, Altitude, unixutc);
                }


                CFlightAnalysisDLLWrapper.DoAnalysisFlightData();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:DoAnalysisFlight", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// send take-off time to movie frame
        /// </summary>
        private void SendTakeoffTime()
        {
            try
            {
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }


                // Takeoff is the start of the first segment with an airborne span. If no segment
                // has one, the loop ends with the last segment's values, the check below fails,
                // and nothing is sent.
                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);

                int TakeOffDataNo = 0;
                int end = 0;
                for (int i = 1; i <= SegCount; i++)
                {
                    CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, i, m_flyingThreshold, ref TakeOffDataNo, ref end);
                    if (TakeOffDataNo < end)
                    {
                        break;
                    }
                }

                if (TakeOffDataNo < end)
                {

                    double Latitude = 0.0;
                    double Longitude = 0.0;
                    double Altitude = 0.0;

                    int unixutc = 0;
                    unixutc = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, TakeOffDataNo);
                    // The takeoff time is sent in local time together with the takeoff position.
                    DateTime TakeOffTime = System.TimeZone.CurrentTimeZone.ToLocalTime(UnixTime.FromUnixTime(unixutc));

                    CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, TakeOffDataNo, ref Latitude, ref Longitude, ref Altitude);

                    // Sent only when the video window exists and has not been disposed.
                    if (null != m_frmVideo && !m_frmVideo.IsDisposed)
                    {
                        m_frmVideo.setTakeoffTime(TakeOffTime, Latitude, Longitude);
                    }

                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:SendTakeoffTime", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// update flight property
        /// </summary>
        private void UpdateFlightProperty()
        {
            try
            {
                lBFlightProperty.Items.Clear();

                // The file name and its creation time come from the file system, not from the
                // track data.
                lBFlightProperty.Items.Add(Path.GetFileName(m_TrackLogFilename));

                DateTime dtc = File.GetCreationTime(m_TrackLogFilename);
                lBFlightProperty.Items.Add(dtc.ToShortDateString() + " " + dtc.ToLongTimeString());

 
                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);

                int TakeOffDataNo = 0;
                int end = 0;
                int i;
                // Same search as SendTakeoffTime: the first segment with an airborne span supplies
                // takeoff and landing.
                for (i = 1; i <= SegCount; i++)
                {
                    CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, i, m_flyingThreshold, ref TakeOffDataNo, ref end);
                    if (TakeOffDataNo < end)
                    {
                        break;
                    }
                }
                if (TakeOffDataNo < end)
                {
                    int unixutc = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, TakeOffDataNo);
                    DateTime TakeOffTime = UnixTime.FromUnixTime(unixutc);
                    lBFlightProperty.Items.Add("TO: " + TakeOffTime.ToLocalTime().ToLongTimeString());

                    unixutc = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, end);
                    DateTime LandingTime = UnixTime.FromUnixTime(unixutc);
                    lBFlightProperty.Items.Add("LD: " + LandingTime.ToLocalTime().ToLongTimeString());

                    // Duration is landing minus takeoff; a takeoff at 10:00:00 and landing at
                    // 11:30:15 shows DR: 01:30:15.
                    TimeSpan dur = LandingTime.Subtract(TakeOffTime);
                    lBFlightProperty.Items.Add("DR: " + dur.ToString());

                    double AspSp = CFlightAnalysisDLLWrapper.GetAverageSpeedFlightData();
                    lBFlightProperty.Items.Add("AS: " + AspSp.ToString("F1") + "km/h");
                }
                else
                {
                    // Placeholders keep the list's layout when no airborne span was found.
                    lBFlightProperty.Items.Add("<takeoff>");
                    lBFlightProperty.Items.Add("<landing>");
                    lBFlightProperty.Items.Add("<duratoin>");
                    lBFlightProperty.Items.Add("<average speed>");
                }

                // Turn counts in each direction, as counted by the analysis run in
                // DoAnalysisFlight.
                int RCount = CFlightAnalysisDLLWrapper.GetCWCenteringCountFlightData();
                int LCount = CFlightAnalysisDLLWrapper.GetCCWCenteringCountFlightData();
                lBFlightProperty.Items.Add("R centering: " + RCount.ToString());
                lBFlightProperty.Items.Add("L centering: " + LCount.ToString());

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateFlightProperty", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }





        /// <summary>
        /// calc pixel data of track points
        /// </summary>
        private void SetTrackViewParameter()
        {
            try
            {

                //auto zoom factor
                double lat_max = 0.0, lon_max = 0.0, lat_min = 0.0, lon_min = 0.0, alt_max = 0.0, alt_min = 0.0;
                // Bounds of the loaded data; the out parameters come in the order longitude min,
                // latitude max, longitude max, latitude min, then altitude max and min.
                CGarmapFileDLLWrapper.GetAutoScaleValue_GMPF(ref lon_min, ref lat_max, ref lon_max, ref lat_min, ref alt_max, ref alt_min);
                // With a map loaded, the map's own scale is kept and the view is centred on the
                // first track point. Without one, the view region is set to the track's bounds and
                // fitted to the panel, starting from origin 0,0.
                if (CMapBmpManagerDLLWrapper.IsMapLoaded_MapBmpMgr())
                {
                    Centering(0);
                }
                else
                {
                    CMapBmpManagerDLLWrapper.SetGeoCoordViewRegion_MapBmpMgr(lat_max, lon_min, lat_min, lon_max);


                    // The panel's right and bottom edges are used as the drawing width and height.
                    int DrawWidth = this.splitContainer2.Panel1.Right;
                    int DrawHeight = this.splitContainer2.Panel1.Bottom;
                    CMapBmpManagerDLLWrapper.SetDrawSizeViewRegion_MapBmpMgr(DrawWidth, DrawHeight);

                    CMapBmpManagerDLLWrapper.setDispOrigin_MapBmpMgr(0, 0);

                    CMapBmpManagerDLLWrapper.FitViewRegion_MapBmpMgr();
                }

                // Any change to the view makes the projected track points stale.
                fTrackPixelDataValid = false;

                //alt
                int lastseg = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);
                int sUnixUTC, eUnixUTC;
                int sdno = 0;
                int edno = 0;
                // The graph's time axis runs from the airborne start of segment 1 to the airborne
                // end of the last segment, and its altitude axis uses the altitude range from the
                // bounds above; SetAltGraphParameter computes the same scales.
                CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, 1, m_flyingThreshold, ref sdno, ref edno);
                sUnixUTC = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, sdno);
                CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, lastseg, m_flyingThreshold, ref sdno, ref edno);
                eUnixUTC = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, edno);
                m_apd.SetXScale(sUnixUTC, eUnixUTC);
                m_apd.SetAltScale(alt_min, alt_max); //altitude
                // The graph fills the whole altitude tab.
                m_apd.SetViewSize(this.tPAlt.Width, this.tPAlt.Height);
                


                fAltPixelDataValid = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:SetTrackViewParameter", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// set view parameter of alt graph
        /// </summary>
        private void SetAltGraphParameter()
        {
            try
            {

                // Same time and altitude scales as in SetTrackViewParameter, with the view size
                // taken again from the tab, so it can run alone when only the tab changes size.
                int lastseg = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);

                int sUnixUTC, eUnixUTC;
                int sdno = 0;
                int edno = 0;
                CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, 1, m_flyingThreshold, ref sdno, ref edno);
                sUnixUTC = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, sdno);
                CGarmapFileDLLWrapper.GetInAirFromTo_GMPF(m_currentTrackNo, lastseg, m_flyingThreshold, ref sdno, ref edno);                
                eUnixUTC = CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, edno);
                m_apd.SetXScale(sUnixUTC, eUnixUTC);


                //alt
                double lat_max = 0.0, lon_max = 0.0, lat_min = 0.0, lon_min = 0.0, alt_max = 0.0, alt_min = 0.0;
                CGarmapFileDLLWrapper.GetAutoScaleValue_GMPF(ref lon_min, ref lat_max, ref lon_max, ref lat_min, ref alt_max, ref alt_min);

                m_apd.SetAltScale(alt_min, alt_max); //altitude


                m_apd.SetViewSize(this.tPAlt.Width, this.tPAlt.Height);
                // The graph is rebuilt with the new scales on its next paint.
                fAltPixelDataValid = false;


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:SetAltGraphParameter", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        

        /// <summary>
        /// convert geocoord to pixel
        /// </summary>
        private void MakeTracklogPixelData()
        {
            try
            {
                // Returns with the flag still false when the track has no points, so the paint
                // handler skips drawing it.
                int AllDataCount = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                if (AllDataCount == 0)
                {
                    return;
                }

                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);
                // One array per segment, sized from the store's segment point count.
                s_trackpoints = new Point[SegCount][];

                for (int sg = 1; sg <= SegCount; sg++)
                {
                    int DataCount = 0;
                    int dno = 0;
                    int adno = 0;
                    DataCount = CGarmapFileDLLWrapper.GetTrackSegmentDataCount_GMPF(m_currentTrackNo, sg);
                    s_trackpoints[sg - 1] = new Point[DataCount];
                    
                    // The first out value is the track data number of the segment's first point,
                    // so point j of the segment is track point dno + j.
                    CGarmapFileDLLWrapper.GetTrackSegment_GMPF(m_currentTrackNo, sg, ref dno, ref adno);



                    for (int j = 0; j < DataCount; j++)
                    {
                        double Latitude = 0.0;
                        double Longitude = 0.0;
                        double Altitude = 0.0;
                        double PixelX = 0.0;
                        double PixelY = 0.0;

                        CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, j + dno, ref Latitude, ref Longitude, ref Altitude);

                        // Projected through the map's current view, so every later change of view
                        // has to be followed by a rebuild.
                        CMapBmpManagerDLLWrapper.Geocoord2Pixel_MapBmpMgr(Latitude, Longitude, ref PixelX, ref PixelY);

                        // Pixel coordinates are truncated to whole pixels.
                        s_trackpoints[sg - 1][j] = new Point((int)PixelX, (int)PixelY);
                    }                    
                }


                // Added tracks are projected with the same view before the flag is set, so all
                // lines on the map agree.
                MakeTracklogPixelData_add();

                fTrackPixelDataValid = true;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:MakeTracklogPixelData", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// conver geocoord to pixel other track
        /// </summary>
        private void MakeTracklogPixelData_add()
        {
            try
            {
                int cnt = s_addtracks.Count;
                for (int t = 0; t < cnt; t++)
                {
                    // Writes into the arrays made by buildAddTrackLogData. Point is a struct, and
                    // setting X and Y through the array index changes the stored element itself.
                    int limit = s_addtracks[t].Length;
                    for (int d = 0; d < limit; d++)
                    {
                        double lat = s_addtracks[t][d].lat;
                        double lon = s_addtracks[t][d].lon;
                        double x = 0.0;
                        double y = 0.0;
                        CMapBmpManagerDLLWrapper.Geocoord2Pixel_MapBmpMgr(lat, lon, ref x, ref y);
                        s_addtrackplots[t][d].X = (int)x;
                        s_addtrackplots[t][d].Y = (int)y;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:MakeTracklogPixelData_add", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// convert track log data to alt graph pixel data
        /// </summary>
        private void MakeAltGraphPixelData()
        {
            try
            {
                // Returns with the flag still false when the track has no points, so the paint
                // handler skips drawing the graph.
                int AllDataCount = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                if (AllDataCount == 0)
                {
                    return;
                }


                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);
                s_altgrath = new Point[SegCount][];


                for (int sg = 1; sg <= SegCount; sg++)
                {
                    double Latitude = 0.0;
                    double Longitude = 0.0;
                    double Altitude = 0.0;


                    int DataCount = 0;
                    int dno = 0;
                    int adno = 0;

                    DataCount = CGarmapFileDLLWrapper.GetTrackSegmentDataCount_GMPF(m_currentTrackNo, sg);                    
                    s_altgrath[sg - 1] = new Point[DataCount];

                    

                    CGarmapFileDLLWrapper.GetTrackSegment_GMPF(m_currentTrackNo, sg, ref dno, ref adno);
                    for (int i = 0; i < DataCount; i++)
                    {
                        int tmpunixutc = 0;
                        double unused = 0.0;
                        // Only altitude and time are needed; the other four out values all go into
                        // one scratch variable.
                        getTracklogData(dno + i, ref Latitude, ref Longitude, ref Altitude,
                            ref unused, ref unused, ref unused, ref unused, ref tmpunixutc);

                        // X comes from unix time and Y from raw altitude without m_altcal,
                        // matching the altitude scale set from the data's own range.
                        int ix = m_apd.X_to_Pixel(tmpunixutc);
                        int iy = m_apd.Y_to_Pixel(Altitude);
                        s_altgrath[sg - 1][i] = new Point(ix, iy);
                    }



                }

                MakeAltGraphPixelData_add();


                fAltPixelDataValid = true;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:MakeAltGraphPixelData", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// conver track log data to alt graph pixel data(other track)
        /// </summary>
        private void MakeAltGraphPixelData_add()
        {
            try
            {

                   int cnt = s_addtracks.Count;
                    for (int t = 0; t < cnt; t++)
                    {
                        int limit = s_addtracks[t].Length;
                        for (int d = 0; d < limit; d++)
                        {
                            // Added tracks share the main graph's time and altitude axes, so
                            // points outside them fall outside the tab.
                            int unixutc = s_addtracks[t][d].unixutc;
                            double alt = s_addtracks[t][d].alt;

                            int ix = m_apd.X_to_Pixel(unixutc);
                            int iy = m_apd.Y_to_Pixel(alt);
                            s_addaltgrhs[t][d] = new Point(ix, iy);
                        }
                    }
              
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:MakeAltGraphPixelData_add", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }






        /// <summary>
        /// draw track on the map
        /// </summary>
        /// <param name="e">PaintEvendArgs</param>
        private void DrawTrack(PaintEventArgs e)
        {
            try
            {
                // One red 2-pixel path per segment, so the gaps between segments are not joined.
                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);
                GraphicsPath[] GPath = new GraphicsPath[SegCount];

                for (int i = 0; i < SegCount; i++)
                {
                    GPath[i] = new GraphicsPath();
                    GPath[i].StartFigure();
                    GPath[i].AddLines(s_trackpoints[i]);
                    using (Pen pen = new Pen(Color.FromArgb(255, 255, 0, 0), 2)) e.Graphics.DrawPath(pen, GPath[i]);
                    GPath[i].Dispose();
                }


                // The selected climb or glide is drawn after the track so its thick black line
                // lies on top.
                if (s_trackAnalysisPoints != null)
                {
                    GraphicsPath GPath_AnaResult = new GraphicsPath();
                    GPath_AnaResult.StartFigure();
                    GPath_AnaResult.AddLines(s_trackAnalysisPoints);
                    using (Pen pen = new Pen(Color.FromArgb(255, 0, 0, 0), 3)) e.Graphics.DrawPath(pen, GPath_AnaResult);
                    GPath_AnaResult.Dispose();

                }

                // Added tracks are drawn last, over the main track.
                DrawTrack_add(e);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:DrawTrack", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// draw other track on the map
        /// </summary>
        /// <param name="e">PaintEvendArgs</param>
        private void DrawTrack_add(PaintEventArgs e)
        {
            try
            {
                int cnt = s_addtracks.Count;
                GraphicsPath[] GPath = new GraphicsPath[cnt];

                // Example: with nine added tracks only the first seven are drawn, each in its
                // cltbl colour.
                if (cnt > cltbl.Length)
                {
                    cnt = cltbl.Length;
                }

                for (int i = 0; i < cnt; i++)
                {
                    GPath[i] = new GraphicsPath();
                    GPath[i].StartFigure();
                    GPath[i].AddLines(s_addtrackplots[i]);
                    using (Pen pen = new Pen(cltbl[i], 2)) e.Graphics.DrawPath(pen, GPath[i]);
                    GPath[i].Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:DrawTrack_add", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// draw alt graph
        /// </summary>
        /// <param name="e">PaintEvendArgs</param>
        private void DrawAltGraph(PaintEventArgs e)
        {
            try
            {
                // Same per-segment drawing as the map, with a 1-pixel pen.
                int SegCount = CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(m_currentTrackNo);
                GraphicsPath[] GPath = new GraphicsPath[SegCount];

                for (int i = 0; i < SegCount; i++)
                {
                    GPath[i] = new GraphicsPath();
                    GPath[i].StartFigure();
                    GPath[i].AddLines(s_altgrath[i]);
                    using (Pen pen = new Pen(Color.FromArgb(255, 255, 0, 0), 1)) e.Graphics.DrawPath(pen, GPath[i]);
                    GPath[i].Dispose();
                }
                // Added tracks are drawn over the main graph.
                DrawAltGraph_add(e);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:DrawAltGraph", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// draw alt graph(other track)
        /// </summary>
        /// <param name="e">PaintEvendArgs</param>
        private void DrawAltGraph_add(PaintEventArgs e)
        {
            try
            {
                int cnt = s_addtracks.Count;
                GraphicsPath[] GPath = new GraphicsPath[cnt];

                if (cnt > cltbl.Length)
                {
                    cnt = cltbl.Length;
                }


                for (int i = 0; i < cnt; i++)
                {
                    GPath[i] = new GraphicsPath();
                    GPath[i].StartFigure();
                    GPath[i].AddLines(s_addaltgrhs[i]);
                    using (Pen pen = new Pen(cltbl[i], 1)) e.Graphics.DrawPath(pen, GPath[i]);
                    GPath[i].Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:DrawAltGraph_add", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// map paint event handler
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">PaintEvendArgs</param>
        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                // The map is drawn first so the track lines and glider marks end up on top of it.
                DrawMap(e);

                // Lazy rebuild after any view or data change. The analysis overlay is rebuilt
                // right after the track points because it copies its pixels from s_trackpoints.
                if (!fTrackPixelDataValid)
                {
                    MakeTracklogPixelData();
                    MakeAnalysisResultPixelData();
                }

                if (fTrackPixelDataValid)
                {
                    DrawTrack(e);
                }

                // The main glider mark is drawn at the playing position, rotated by m_direction.
                if (0 <= m_playingposition_sgno && 0 <= m_playingposition_sgdno)
                {
                    m_flyingGlider.draw_glider(e,
                    s_trackpoints[m_playingposition_sgno][m_playingposition_sgdno].X,
                    s_trackpoints[m_playingposition_sgno][m_playingposition_sgdno].Y,
                    m_direction, Color.FromArgb(255, 0, 0, 255));
                }

                drawGliderMark_add(e);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:splitContainer2_Panel1_Paint", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// draw marks on the map(other track)
        /// </summary>
        /// <param name="e">PaintEvendArgs</param>
        private void drawGliderMark_add(PaintEventArgs e)
        {
            try
            {
                    // As in DrawTrack_add, only added tracks that have a colour are drawn.
                    int cnt = Math.Min(s_addtracks.Count, cltbl.Length);
                    for( int t= 0; t < cnt; t++ )
                    {
                        // -1 means this added track has not been placed yet.
                        if (0 <= s_addtrackinfo[t].lastplotdno)
                        {
                            int d = s_addtrackinfo[t].lastplotdno;
                            // The mark is rotated by the stored heading of that point, cast to a
                            // whole number.
                            m_flyingGlider.draw_glider(e,
                                s_addtrackplots[t][d].X,
                                s_addtrackplots[t][d].Y,
                                (int)s_addtracks[t][d].dir, cltbl[t]);
                        }
                    }
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:drawGliderMark_add", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        //カレントトラック変更
        /// <summary>
        /// handler of event track selector changeed
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void cBSelTrackNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the change raised when code sets the selection itself.
                if (m_fIgnoreEvent)
                {
                    return;
                }

                // Held while the new track is processed, so lists refilled along the way do not
                // start their own handlers.
                m_fIgnoreEvent = true;

                // The combo index is the track number, since SetTrackName_to_TrackSelControl adds
                // names in track order.
                m_currentTrackNo = cBSelTrackNo.SelectedIndex;
                ProcessNewTrackData();
                this.splitContainer2.Panel1.Invalidate();

                this.tPAlt.Invalidate();

                // Both analysis grids are refilled from the analysis rerun inside
                // ProcessNewTrackData.
                UpdateFlightAnalysisResult();
                UpdateFlightAnalysisLbyD();
                

                m_fIgnoreEvent = false;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:cBSelTrackNo_SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// update Lift data list
        /// </summary>
        private void UpdateFlightAnalysisResult()
        {
            try
            {
                // Clearing and refilling rows raises SelectionChanged, which would otherwise
                // rebuild the map overlay mid-fill.
                m_fIgnoreEvent = true;

                dGVFlightAnalysis.Rows.Clear();
                dGVFlightAnalysis.Columns.Clear();

                int a = 0;
                dGVFlightAnalysis.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dGVFlightAnalysis.Columns.Add("_stalt", "S[m]");
                dGVFlightAnalysis.Columns[a++].Width = 50;
                dGVFlightAnalysis.Columns.Add("_enalt", "E[m]");
                dGVFlightAnalysis.Columns[a++].Width = 50;
                dGVFlightAnalysis.Columns.Add("_getalt", "G[m]");
                dGVFlightAnalysis.Columns[a++].Width = 50;
                dGVFlightAnalysis.Columns.Add("_time", "T[s]");
                dGVFlightAnalysis.Columns[a++].Width = 50;
                dGVFlightAnalysis.Columns.Add("_rot", "L/R");
                dGVFlightAnalysis.Columns[a++].Width = 35;
                dGVFlightAnalysis.Columns.Add("_cr", "VSP[m/s]");
                dGVFlightAnalysis.Columns[a++].Width = 60;

                dGVFlightAnalysis.Columns.Add("_dummy", "");
                dGVFlightAnalysis.Columns[a++].Width = 300;
                for (int i = 0; i < a; i++)
                {
                    dGVFlightAnalysis.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }


                // One row per climb found by the analysis.
                int DataCount = CFlightAnalysisDLLWrapper.GetClimbCountFlightData();
                for (int ci = 0; ci < DataCount; ci++)
                {
                    double sLatitude = 0.0;
                    double sLongitude = 0.0;
                    double sAltitude = 0.0;

                    double sVelocity = 0.0;
                    double sDirection = 0.0;
                    double sLbyd = 0.0;
                    double sverticalSpeed = 0.0;
                    int sUnixUTC = 0;
                    double eLatitude = 0.0;
                    double eLongitude = 0.0;
                    double eAltitude = 0.0;

                    double eVelocity = 0.0;
                    double eDirection = 0.0;
                    double elbyd = 0.0;
                    double everticalSpeed = 0.0;
                    int eUnixUTC = 0;
                    int sIndex = 0, eIndex = 0;

                    // Climb indices count from the first point fed to the analysis, so
                    // m_flightAnalysisStartDno is added to reach track data numbers.
                    CFlightAnalysisDLLWrapper.GetClimbDataIndexFlightData(ci, ref sIndex, ref eIndex);

                    getTracklogData(sIndex + m_flightAnalysisStartDno,
                        ref sLatitude, ref sLongitude, ref sAltitude,
                        ref sVelocity, ref sDirection, ref sLbyd, ref sverticalSpeed, ref sUnixUTC);

                    getTracklogData(eIndex + m_flightAnalysisStartDno,
                        ref eLatitude, ref eLongitude, ref eAltitude,
                        ref eVelocity, ref eDirection, ref elbyd, ref everticalSpeed, ref eUnixUTC);


                    double climbrate = CFlightAnalysisDLLWrapper.GetClimbRateFlightData(ci);
                    // Turn direction comes from the centering status at the climb's start index:
                    // positive shows as R, zero or negative as L.
                    int centeringStatus = CFlightAnalysisDLLWrapper.GetCenteringStatusFlightData(sIndex);

                    String staltData = (sAltitude + m_altcal).ToString("F0");
                    String enaltData = (eAltitude + m_altcal).ToString("F0");
                    // Gain is end minus start, so the offset cancels. Example: a climb from 800 to
                    // 1100 with no offset shows S 800, E 1100, G 300.
                    String getaltData = (eAltitude - sAltitude).ToString("F0");
                    // Time is the difference of the unix seconds, an integer shown with one
                    // decimal: 120 seconds shows as 120.0.
                    String timeData = (eUnixUTC - sUnixUTC).ToString("F1");
                    String turndirData = (0 < centeringStatus) ? "R" : "L";
                    String climbrData = climbrate.ToString("F1");


                    dGVFlightAnalysis.Rows.Add(staltData, enaltData, getaltData, timeData, turndirData, climbrData);

                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateFlightAnalysisResult", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_fIgnoreEvent = false;
            }

        }

        /// <summary>
        /// update straight flight data list
        /// </summary>
        private void UpdateFlightAnalysisLbyD()
        {
            try
            {
                m_fIgnoreEvent = true;
                dGVFliAnaLbyD.Rows.Clear();
                dGVFliAnaLbyD.Columns.Clear();

                // Same layout scheme as the Lift grid: six value columns, then a wide empty filler
                // column.
                dGVFliAnaLbyD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                int a = 0;
                dGVFliAnaLbyD.Columns.Add("_stalt", "S[m]");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_enalt", "E[m]");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_getalt", "H[m]");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_dist", "D[m]");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_vel", "S[km/h]");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_lbyd", "L/D");
                dGVFliAnaLbyD.Columns[a++].Width = 50;
                dGVFliAnaLbyD.Columns.Add("_dummy", "");
                dGVFliAnaLbyD.Columns[a++].Width = 300;
                for (int i = 0; i < a; i++)
                {
                    dGVFliAnaLbyD.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // One row per straight glide found by the analysis, its indices mapped back to
                // track points the same way as climbs.
                int DataCount = CFlightAnalysisDLLWrapper.GetStraightGlideCountFlightData();
                for (int fi = 0; fi < DataCount; fi++)
                {
                    double sLatitude = 0.0;
                    double sLongitude = 0.0;
                    double sAltitude = 0.0;

                    double sVelocity = 0.0;
                    double sDirection = 0.0;
                    double sLbyd = 0.0;
                    double sverticalSpeed = 0.0;
                    int sUnixUTC = 0;
                    double eLatitude = 0.0;
                    double eLongitude = 0.0;
                    double eAltitude = 0.0;

                    double eVelocity = 0.0;
                    double eDirection = 0.0;
                    double elbyd = 0.0;
                    double everticalSpeed = 0.0;
                    int eUnixUTC = 0;
                    int sIndex = 0, eIndex = 0;

                    CFlightAnalysisDLLWrapper.GetStraightGlideDataIndexFlightData(fi, ref sIndex, ref eIndex);

                    getTracklogData(sIndex + m_flightAnalysisStartDno,
                        ref sLatitude, ref sLongitude, ref sAltitude,
                        ref sVelocity, ref sDirection, ref sLbyd, ref sverticalSpeed, ref sUnixUTC);

                    getTracklogData(eIndex + m_flightAnalysisStartDno,
                        ref eLatitude, ref eLongitude, ref eAltitude,
                        ref eVelocity, ref eDirection, ref elbyd, ref everticalSpeed, ref eUnixUTC);

                    String staltData = (sAltitude + m_altcal).ToString("F0");
                    String enaltData = (eAltitude + m_altcal).ToString("F0");
                    // Height lost is start minus end, the reverse of the climb grid's gain: a
                    // glide from 1200 to 900 shows 300.
                    String getaltData = (sAltitude - eAltitude).ToString("F0");


                    // Distance, speed and ratio are read from the analysis results, not worked out
                    // from the two end points.
                    double dist = CFlightAnalysisDLLWrapper.GetStraightGlideDistanceFlightData(fi);
                    String distData = dist.ToString("F0");

                    double speed = CFlightAnalysisDLLWrapper.GetStraightGlideSpeedFlightData(fi);
                    String speedStr = speed.ToString("F1");

                    double lbd = CFlightAnalysisDLLWrapper.GetStraightGlideLbyDFlightData(fi);
                    String lbdStr = lbd.ToString("F1");

                    dGVFliAnaLbyD.Rows.Add(staltData, enaltData, getaltData, distData, speedStr, lbdStr);

                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateFlightAnalysisLbyD", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                m_fIgnoreEvent = false;
            }
        }


        /// <summary>
        /// on alt tab paint handler
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">PaintEventArgs</param>
        private void tPAlt_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Lazy rebuild after any scale or data change, mirroring the map panel.
                if (!fAltPixelDataValid)
                {
                    MakeAltGraphPixelData();
                }

                if (fAltPixelDataValid)
                {
                    DrawAltGraph(e);
                }

                // A black vertical line marks the playing position, addressed with the same
                // segment indices as the map's glider mark.
                if (0 <= m_playingposition_sgno && 0 <= m_playingposition_sgdno)
                {
                    int ix = s_altgrath[m_playingposition_sgno][m_playingposition_sgdno].X;
                    int height = this.tPAlt.Height;
                    e.Graphics.DrawLine(Pens.Black, ix, 0, ix, height);
                }

                // The red line for the point under the map's mouse cursor is drawn last.
                drawLineCursor_on_MouseCursorPosition(e);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tPAlt_Paint", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// draw red line on alt tab
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        private void drawLineCursor_on_MouseCursorPosition(PaintEventArgs e)
        {

            try
            {

                // -1 means the mouse is not over the map.
                if (-1 == m_nearestDataNo)
                {
                    return;
                }
                int SegmentNo = 0;
                int AltGrhDataNo = 0;
                CGarmapFileDLLWrapper.ConvertTrackDno_to_SegmentDno_GMPF(m_currentTrackNo, m_nearestDataNo, ref SegmentNo,
                    ref AltGrhDataNo);

                // The store's 1-based segment number is made zero-based to index s_altgrath.
                SegmentNo = SegmentNo - 1;
                if (0 <= SegmentNo && 0 <= AltGrhDataNo)
                {
                    int ix = s_altgrath[SegmentNo][AltGrhDataNo].X;
                    int height = this.tPAlt.Height;

                    e.Graphics.DrawLine(Pens.Red, ix, 0, ix, height);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:drawLineCursor_on_MouseCursorPosition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// accept file draging 
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">DragEventArgs</param>
        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only file drops are accepted, and they are treated as a copy.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:frmMain_DragEnter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// cacth draged file
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">DragEventArgs</param>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                CFilenameMgr fmgr = new CFilenameMgr();
                // When a track is already loaded and the first dropped file is of the GARMAPFILE
                // kind, all dropped files are added as extra tracks. Otherwise the whole list goes
                // through processOpenFilelist, where each track file replaces the store's
                // contents.
                if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF() && fmgr.JudgeFiletype(files[0], CFilenameMgr.FileKind.GARMAPFILE))
                {
                    addTrackLog(files);
                }
                else
                {
                    processOpenFilelist(files);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:frmMain_DragDrop", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        private void processOpenFilelist(string[] FileList)
        {
            try
            {
                // Each file is handled by its kind in list order; a file of no recognised kind
                // leaves everything as it was.
                CFilenameMgr fnm = new CFilenameMgr();
                foreach (string filename in FileList)
                {
                    if (fnm.JudgeFiletype(filename, CFilenameMgr.FileKind.PROJECTFILE))
                    {
                        // A project file opens its own track, map and video by calling this method
                        // again.
                        openProjectFile(filename);
                        continue;
                    }
                    else if (fnm.JudgeFiletype(filename, CFilenameMgr.FileKind.GARMAPFILE) ||
                        fnm.JudgeFiletype(filename, CFilenameMgr.FileKind.IGCFILE))
                    {
                        // The name is recorded only when the load succeeds, but the combo, lists
                        // and views are refreshed either way.
                        if (LoadTrackLog(filename))
                        {
                            m_TrackLogFilename = filename;
                        }
                                                

                        SetTrackName_to_TrackSelControl();
                        ProcessNewTrackData();
                        this.splitContainer2.Panel1.Invalidate();

                        this.tPAlt.Invalidate();

                        UpdateFlightAnalysisResult();
                        UpdateFlightAnalysisLbyD();

                        // Row 0 of the multi-flight grid belongs to the main track and is added
                        // once; added tracks follow from row 1.
                        if (0 == dGVMultiFlight.RowCount)
                        {
                            addMuliFlightlistData(0, 0, 0, 0);
                        }

                    }

                    else if (fnm.JudgeFiletype(filename, CFilenameMgr.FileKind.MAPFILE))
                    {
                        if (LoadMap(filename))
                        {
                            m_MapFilename = filename;
                            // A new map resets to the 1.0 zoom step and is centred on the first
                            // track point.
                            m_zoomindex = 4;
                            setZoom(m_zoomfactor[m_zoomindex]);
                            Centering(0);

                            // The track is projected again onto the new map's view on the next
                            // paint.
                            fTrackPixelDataValid = false;                            
                            this.splitContainer2.Panel1.Invalidate();
                        }
                    }
                    else if (fnm.JudgeFiletype(filename, CFilenameMgr.FileKind.VIDEOFILE))
                    {
                        m_VideoFilename = filename;

                        // Makes a new video window if the old one was closed.
                        createVideoFrom();
                            m_frmVideo.openVideoFile(filename);
                            m_frmVideo.Show();


                            // Bounds saved by notifyVideoClose are used when the saved position is
                            // positive in both X and Y; otherwise the window goes to the right of
                            // the main form, below the big display.
                            if (0 < m_frmVidoProp[0].X && 0 < m_frmVidoProp[0].Y)
                            {
                                m_frmVideo.Top = m_frmVidoProp[0].Y;
                                m_frmVideo.Left = m_frmVidoProp[0].X;

                                m_frmVideo.Width = m_frmVidoProp[1].X;
                                m_frmVideo.Height = m_frmVidoProp[1].Y;
                            }
                            else
                            {
                                m_frmVideo.Top = this.Top + m_frmBigDisplay.Height;
                                m_frmVideo.Left = this.Left + this.Width;
                            }

                            // The big display sits at the main form's top right, above the video
                            // window.
                            m_frmBigDisplay.Show();
                            m_frmBigDisplay.Top = this.Top;
                            m_frmBigDisplay.Left = this.Left + this.Width;
                       
                    }

                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:processOpenFilelist", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }




        private void openVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Video files go through the same processOpenFilelist path as dropped ones.
                openFileDialog1.Title = "Open video";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Filter = "Video(*.mp4;*.avi;*.wmv)|*.mp4;*.avi;*.wmv|all*.*|*.*";
                openFileDialog1.InitialDirectory = m_frmOptions.VideoFolderPath;
                openFileDialog1.FileName = "";
                if (DialogResult.OK != openFileDialog1.ShowDialog())
                {
                    return;
                }

                // The folder is remembered for the next video dialog.
                m_frmOptions.VideoFolderPath = Path.GetDirectoryName(openFileDialog1.FileName);

                processOpenFilelist(openFileDialog1.FileNames);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:openVideoToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region frmVideo notice handler
        public void requestTrackData(DateTime dt, ref double alt, ref double vel, ref double dir)
        {
            try
            {
                // Given a time, finds the track point for it, moves the glider, graph line and
                // grid to that point, returns its altitude, speed and heading through the ref
                // parameters, and moves the added tracks to the same time. With no track loaded
                // the ref values are left unchanged.
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                m_fIgnoreEvent = true;

                long unixtime = UnixTime.ToUnixTime(dt);
                // A result outside the current track falls back to point 0.
                int dno = CGarmapFileDLLWrapper.GetTrackDataPtr_by_time_GMPF(m_currentTrackNo, (int)unixtime);
                if (0 > dno || CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo) <= dno)
                {
                    dno = 0;
                }

                UpdateTracklogPosition(dno);
                // Scrolls the grid so the row is visible and makes it the current row.
                dGVTracklog.FirstDisplayedScrollingRowIndex = dno;
                dGVTracklog.CurrentCell = dGVTracklog.Rows[dno].Cells[0];

                double Latitude = 0.0;
                double Longitude = 0.0;
                double LbyD = 0.0;
                double verticalSpeed = 0.0;
                int unixutc = 0;
                // The altitude returned is raw; the offset is added only where values are shown.
                getTracklogData(dno, ref Latitude, ref Longitude, ref alt, ref vel, ref dir, ref LbyD, ref verticalSpeed, ref unixutc);

                // The same unix time positions each added track.
                UpdateMultiFlightData((int)unixtime, alt, vel, verticalSpeed,LbyD);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:requestTrackData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_fIgnoreEvent = false;
            }
        }

        /// <summary>
        /// movie position change event(by other than user operation on track log view)
        /// </summary>
        /// <param name="dno">track data number</param>
        private void UpdateTracklogPosition(int dno)
        {
            try
            {
                // Does nothing when no track is loaded.
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                m_fIgnoreEvent = true;
                
                double alt, vel, dir;                
                
                alt = vel = dir = 0;


                double Latitude = 0.0;
                double Longitude = 0.0;
                double lbyd = 0.0;
                double verticalSpeed = 0.0;
                int tmpUnixutc = 0;


                // A data number outside the current track falls back to point 0.
                if (0 > dno || CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo) <= dno)
                {
                    dno = 0;
                }

                getTracklogData(dno, ref Latitude, ref Longitude, ref alt, ref vel, ref dir, ref lbyd, ref verticalSpeed, ref tmpUnixutc);

                // Stored so the next paint rotates the glider mark to this heading.
                m_direction = (int)dir;
                DateTime tmpdt = System.TimeZone.CurrentTimeZone.ToLocalTime(UnixTime.FromUnixTime(CGarmapFileDLLWrapper.GetTrackUnixUTC_GMPF(m_currentTrackNo, dno)));

                // The flight data list and the big display get the altitude with the offset added.
                UpdateFlightData(tmpdt, alt + m_altcal, vel, dir, lbyd, verticalSpeed);

                setBigDisplay(vel, alt + m_altcal, verticalSpeed, lbyd);

                int si = 0, di = 0;
                // The segment number comes back 1-based and is made zero-based for s_trackpoints.
                CGarmapFileDLLWrapper.ConvertTrackDno_to_SegmentDno_GMPF(m_currentTrackNo, dno, ref si, ref di);

                si = si - 1;
                // The old and the new glider areas are both invalidated, so the old mark is erased
                // and the new one painted.
                if (0 <= m_playingposition_sgno && 0 <= m_playingposition_sgdno)
                {
                    m_flyingGlider.draw_glider_invalidate(this.splitContainer2.Panel1,
                    s_trackpoints[m_playingposition_sgno][m_playingposition_sgdno].X,
                    s_trackpoints[m_playingposition_sgno][m_playingposition_sgdno].Y);
                }

                m_flyingGlider.draw_glider_invalidate(this.splitContainer2.Panel1,
                    s_trackpoints[si][di].X,
                    s_trackpoints[si][di].Y);

                // The new position is stored for the paint handlers and for Centering.
                m_playingposition_sgno = si;
                m_playingposition_sgdno = di;

                // The altitude tab is repainted to move its black line.
                this.tPAlt.Invalidate();
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateTracklogPosition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                m_fIgnoreEvent = false;
            }
        }

        /// <summary>
        /// update other track glider position
        /// </summary>
        /// <param name="unixutc">movie position</param>
        /// <param name="alt">alti</param>
        /// <param name="vel">velocity</param>
        /// <param name="verticalSpeed">vertical speed</param>
        /// <param name="lbyd">L/D</param>
        private void UpdateMultiFlightData(int unixutc, double alt, double vel, double verticalSpeed, double lbyd)
        {
            try
            {
                int cnt = s_addtracks.Count;
                // Row 0 gets the main track's values; added track t goes to row t+1 at its own
                // point for the same unix time.
                updateMuliFlightlistData(0, alt, vel, verticalSpeed, lbyd);
                for (int t = 0; t < cnt; t++)
                {
                    int dno = convAddTrackTime_to_Dno(t, unixutc);
                    UpdateGliderMark_add(t, dno);
                    updateMuliFlightlistData(t + 1, s_addtracks[t][dno].alt, s_addtracks[t][dno].vel,
                        s_addtracks[t][dno].vertspd, s_addtracks[t][dno].lbyd);
                }
                // Row colours are set again after every update.
                setMultiFlightlistCellStyle();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateMultiFlightData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// update other track glider mark on the map
        /// </summary>
        /// <param name="atn">other track number</param>
        /// <param name="dno">movie position data number</param>
        private void UpdateGliderMark_add(int atn, int dno)
        {
            try
            {
                int ix, iy;
                // Erases the previous mark of this added track, if it has one, before painting the
                // new one.
                if (0 <= s_addtrackinfo[atn].lastplotdno)
                {
                    ix = s_addtrackplots[atn][s_addtrackinfo[atn].lastplotdno].X;
                    iy = s_addtrackplots[atn][s_addtrackinfo[atn].lastplotdno].Y;
                    m_flyingGlider.draw_glider_invalidate(this.splitContainer2.Panel1, ix, iy);
                }
                ix = s_addtrackplots[atn][dno].X;
                iy = s_addtrackplots[atn][dno].Y;
                m_flyingGlider.draw_glider_invalidate(this.splitContainer2.Panel1, ix, iy);
                // Remembered so the next update can erase this mark.
                s_addtrackinfo[atn].lastplotdno = dno;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateGliderMark_add", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// update flight data on the property list
        /// </summary>
        /// <param name="dt">movie window position time</param>
        /// <param name="alt">altitude</param>
        /// <param name="vel">velocity</param>
        /// <param name="dir">direction</param>
        /// <param name="lbyd">L by D</param>
        /// <param name="verticalSpeed">Vertical speed</param>
        private void UpdateFlightData(DateTime dt, double alt, double vel,
            double dir, double lbyd, double verticalSpeed)
        {
            try
            {
                lBFlightData.Items.Clear();
                
                // Six lines: time, altitude, speed, heading, L/D and vertical speed.
                lBFlightData.Items.Add("Time：" + dt.ToLongTimeString());
                lBFlightData.Items.Add("Alt.: " + alt.ToString("F") + "m");
                lBFlightData.Items.Add("Sp.: " + vel.ToString("F1") + "km/h");
                lBFlightData.Items.Add("Dir.: " + dir.ToString("F0") + "deg");
                lBFlightData.Items.Add("L/D : " + lbyd.ToString("F1"));
                lBFlightData.Items.Add("VSp : " + verticalSpeed.ToString("F1") + "m/s");

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:UpdateFlightData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion frmVideo notice handler



        private void btnTest1_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// on alt graph tab resize handler
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">EventArgs</param>
        private void tPAlt_Resize(object sender, EventArgs e)
        {
            try
            {
                // New scales are computed for the new tab size; the graph pixels are rebuilt on
                // the next paint.
                SetAltGraphParameter();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tPAlt_Resize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// action of[File]->[Open Map]
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">EventArgs</param>
        private void openMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
               
                // Map files go through the same processOpenFilelist path as dropped ones.
                openFileDialog1.Title = "Open map";
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Filter = "Map info(*.dat)|*.dat|all(*.*)|*.*";
                openFileDialog1.InitialDirectory = m_frmOptions.MapFolderPath;
                openFileDialog1.FileName = "";
                if (DialogResult.OK != openFileDialog1.ShowDialog())
                {
                    return;
                }


                // The folder is remembered for the next map dialog.
                m_frmOptions.MapFolderPath = Path.GetDirectoryName(openFileDialog1.FileName);

                processOpenFilelist(openFileDialog1.FileNames);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:openMapToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// load map info
        /// </summary>
        /// <param name="filename">map filename</param>
        /// <returns>status</returns>
        private bool LoadMap(string filename)
        {
            bool ret = false;
            try
            {
                // Returns the wrapper's result, or false when the call throws.
                ret = CMapBmpManagerDLLWrapper.loadMapInfo_MapBmpMgr(filename);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:LoadMap", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }


        /// <summary>
        /// draw base map at map tab
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        /// <returns>status</returns>
        private bool DrawMap(PaintEventArgs e)
        {
            bool ret = false;

            try
            {
                // The map bitmap is drawn into the device context of the paint Graphics. The
                // handle is released before any further drawing, since the Graphics cannot be used
                // for GDI+ drawing while its handle is held.
                if (CMapBmpManagerDLLWrapper.IsMapLoaded_MapBmpMgr())
                {

                    int DrawWidth = this.splitContainer2.Panel1.Right;
                    int DrawHeight = this.splitContainer2.Panel1.Bottom;
                    IntPtr hdc = e.Graphics.GetHdc();

                    CMapBmpManagerDLLWrapper.drawMap_MapBmpMgr(hdc, 0, 0, DrawWidth, DrawHeight);
                    e.Graphics.ReleaseHdc();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:LoadMap", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        /// <summary>
        /// mouse down on map tab handler
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">MouseEventArgs</param>
        private void splitContainer2_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                
                // The nearest point is found for any button and kept, so the context menu items
                // can act on it later.
                int sgno = 0;
                int sgdno = 0;
                m_changePlaying_dno = findNearestTrackPoint(e.Location, ref sgno, ref sgdno);


                if (e.Button == MouseButtons.Left)
                {
                    // Starts a drag; MouseMove pans until MouseUp.
                    m_mousedown = e.Location;

                    if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                    {
                        // The modifier keys held during the press decide what changePlaying does
                        // with the video.
                        changePlaying(m_changePlaying_dno, Control.ModifierKeys);
                    }
                }
                else
                {
                    // The menu is disabled unless both a track log and a video have been opened;
                    // it is shown at the cursor's screen position.
                    contextMenuStrip1.Enabled = ("" == m_TrackLogFilename || "" == m_VideoFilename) ? false : true;
                    contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:splitContainer2_Panel1_MouseDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// change movie position data
        /// </summary>
        /// <param name="dno">track data number</param>
        /// <param name="spkey">modifier key</param>
        private void changePlaying(int dno, Keys spkey)
        {
            try
            {

                double Latitude = 0.0;
                double Longitude = 0.0;
                double Altitude = 0.0;
                double Velocity = 0.0;
                double Direction = 0.0;
                int unixutc = 0;
                double verticalSpeed = 0.0;
                double LbyD = 0.0;

                                    
                // The point's time is turned into local time for the video window.
                getTracklogData(dno, ref Latitude, ref Longitude, ref Altitude, ref Velocity, ref Direction, ref LbyD, ref verticalSpeed, ref unixutc);
                DateTime tracklog_ut = UnixTime.FromUnixTime(unixutc);
                DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(tracklog_ut);
                    


                if (null != m_frmVideo && !m_frmVideo.IsDisposed)
                {
                    // Alt is tested first, so Ctrl+Alt also shifts the play time; a press with
                    // neither key changes nothing in the video.
                    if ((spkey & Keys.Alt) == Keys.Alt)
                    {
                        m_frmVideo.shiftPlayTime(dt);
                    }
                    else if ((spkey & Keys.Control) == Keys.Control)
                    {
                        m_frmVideo.setPlayPosition(dt);
                    }
                }
                
                                                 
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:changePlaying", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






        /// <summary>
        /// mouse move on map tab
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">MouseEventArgs</param>
        private void splitContainer2_Panel1_MouseMove(object sender, MouseEventArgs e)
        {

            try
            {
                //ドラッグ時
                if (0 <= m_mousedown.X && 0 <= m_mousedown.Y)
                {
                    shiftView(e);
                }

                //通常時
                else
                {
                    // Without a drag, the point nearest the mouse goes to the status bar and the
                    // altitude graph's red line.
                    dispNearestTrackPointInfo(e);
                    this.tPAlt.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:splitContainer2_Panel1_MouseMove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// shift map view
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        private void shiftView(MouseEventArgs e)
        {
            try
            {

                //移動幅計算
                int dx = e.X - m_mousedown.X;
                // The shift is measured from the last move, not from the press: pressing at
                // (100,100) and moving to (110,95) shifts by (10,-5), and the anchor becomes
                // (110,95).
                int dy = e.Y - m_mousedown.Y;

                //移動
                CMapBmpManagerDLLWrapper.shift_MapBmpMgr(dx, dy);
                m_mousedown = e.Location;
                // The view moved, so the track points are projected again on the next paint.
                fTrackPixelDataValid = false;
                this.splitContainer2.Panel1.Invalidate();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:shiftView", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// diaplay track info at status bar
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        private void dispNearestTrackPointInfo(MouseEventArgs e)
        {

            try
            {

                // Does nothing when no track is loaded.
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                int CurSegNo = 0;
                int CurSegDataNo = 0;

                // Kept for the altitude graph, which draws its red line at this point.
                m_nearestDataNo = findNearestTrackPoint(e.Location, ref CurSegNo, ref CurSegDataNo);



                setStatusbarData(m_nearestDataNo);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:dispNearestTrackPointInfo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// display track info at status bar
        /// </summary>
        /// <param name="dno">track data number</param>
        private void setStatusbarData(int dno)
        {
            try
            {
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                double Latitude = 0.0;
                double Longitude = 0.0;
                double Altitude = 0.0;
                double Velocity = 0.0;
                double Direction = 0.0;
                int unixutc = 0;
                double LbyD = 0.0;
                double verticalSpeed = 0.0;
                

                
                // dno is a track-wide data number of the current track.
                getTracklogData(dno, ref Latitude, ref Longitude, ref Altitude, ref Velocity, ref Direction, ref LbyD, ref verticalSpeed, ref unixutc);
                DateTime tracklog_ut = UnixTime.FromUnixTime(unixutc);
                DateTime dt = tracklog_ut.ToLocalTime();

                string dtstr = dt.ToLongTimeString() + " ";
                string altstr = (Altitude + m_altcal).ToString("F1") + "m ";
                string velstr = Velocity.ToString("F1") + "km/h ";
                string lbydstr = "L/D=" + LbyD.ToString("F1")+" ";
                string verticalSpeedstr = verticalSpeed.ToString("F1")+"m/s";

                // Time, calibrated altitude, speed, L/D and vertical speed in one line.
                toolStripStatusLabel1.Text = dtstr + altstr + velstr + lbydstr + verticalSpeedstr;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setStatusbarData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// find track point near the mouse position
        /// </summary>
        /// <param name="e">mouse position</param>
        /// <param name="sgp">segment number detected</param>
        /// <param name="sgdp">detected data number</param>
        /// <returns></returns>
        private int findNearestTrackPoint(Point e, ref int sgp, ref int sgdp)
        {
            // With no pixel data the result is point 0 in segment 0.
            int trkdno = 0;
            sgp = sgdp = 0;
            if (null == s_trackpoints)
            {
                return 0;
            }

            try
            {
                
                int length1 = s_trackpoints.Length;

                int minlength = 999999999;

                for (int i = 0; i < length1; i++)
                {
                    int length2 = s_trackpoints[i].Length;

                    for (int j = 0; j < length2; j++)
                    {
                        // Squared pixel distance is enough to pick the minimum; ties keep the
                        // earlier point.
                        int l = (e.X - s_trackpoints[i][j].X) * (e.X - s_trackpoints[i][j].X) + (e.Y - s_trackpoints[i][j].Y) * (e.Y - s_trackpoints[i][j].Y);
                        if (l < minlength)
                        {
                            minlength = l;
                            sgp = i;
                            sgdp = j;
                        }
                    }
                }



                // The track data number is the sum of the earlier segments' lengths plus the
                // index: segments of 50 and 30 points with the nearest point at segment index 1,
                // place 5 give 55.
                for (int i = 0; i < sgp; i++)
                {
                    trkdno += s_trackpoints[i].Length;
                }
                trkdno += sgdp;

                int ck = 0;
                // Cross-checked against the store's own conversion; a mismatch shows a message
                // box.
                CGarmapFileDLLWrapper.ConvertSegmentDno_to_TrackDno_GMPF(m_currentTrackNo, sgp + 1, sgdp, ref ck);
                if (ck != trkdno)
                {
                    MessageBox.Show("ddd error");
                }
                   
                


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:findNearestTrackPoint", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return trkdno;
        }


        /// <summary>
        /// mouse button release event handler
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">MouseEventArgs</param>
        private void splitContainer2_Panel1_MouseUp(object sender, MouseEventArgs e)
        {

            // Ends any drag by restoring the sentinel.
            m_mousedown.X = m_mousedown.Y = -99999;
        }

        /// <summary>
        /// zoom event 
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets this form and the current factor so it can show the current step
                // as checked.
                frmSelZoom fsz = new frmSelZoom(this);
                fsz.setCheck(m_zoomfactor[m_zoomindex]);
                fsz.ShowDialog();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:zoomToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        ///set zoom factor parameter
        /// </summary>
        /// <param name="zoomratio">zoom value</param>
        public void setZoom(double zoomratio)
        {
            try
            {
                // Exact-match search; a ratio not in the table leaves findx at the table length
                // and nothing changes. Example: a ratio of 2 gives index 5.
                int findx = 0;
                foreach (double zoomf in m_zoomfactor)
                {
                    if (zoomf == zoomratio)
                    {
                        break;
                    }
                    findx++;
                }

                if (findx < m_zoomfactor.Length)
                {

                    m_zoomindex = findx;

                    double lat_max = 0.0;
                    double lon_max = 0.0;
                    double lat_min = 0.0;
                    double lon_min = 0.0;
                    double alt_max = 0.0;
                    double alt_min = 0.0;

                    double clon = 0.0;
                    double clat = 0.0;

                    // The centre is read before refitting and set again after zooming, so the same
                    // place stays in the middle of the view.
                    CMapBmpManagerDLLWrapper.getCenter_MapBmpMgr(ref clat, ref clon);

                    CGarmapFileDLLWrapper.GetAutoScaleValue_GMPF(ref lon_min, ref lat_max, ref lon_max, ref lat_min, ref alt_max, ref alt_min);
                    // The view is refitted to the track's bounds before the factor is applied, so
                    // each factor is relative to that fit, not to the previous zoom.
                    CMapBmpManagerDLLWrapper.SetGeoCoordViewRegion_MapBmpMgr(lat_max, lon_min, lat_min, lon_max);

                    CMapBmpManagerDLLWrapper.FitViewRegion_MapBmpMgr();

                    CMapBmpManagerDLLWrapper.setZoom_MapBmpMgr(m_zoomfactor[m_zoomindex]);
                    CMapBmpManagerDLLWrapper.centering_MapBmpMgr(clat, clon);


                    // The track is projected again onto the zoomed view on the next paint.
                    fTrackPixelDataValid = false;
                    this.splitContainer2.Panel1.Invalidate();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setZoom", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// action of[Centering]
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void centeringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int trkdno = 0;
                // Centres on the glider's point, turning its zero-based segment back into the
                // store's 1-based numbering; with no glider point it centres on track point 0.
                if (0 <= m_playingposition_sgno && 0 <= m_playingposition_sgdno)
                {                    
                    CGarmapFileDLLWrapper.ConvertSegmentDno_to_TrackDno_GMPF(m_currentTrackNo, m_playingposition_sgno + 1, m_playingposition_sgdno, ref trkdno);
                }
                Centering(trkdno);
                fTrackPixelDataValid = false;
                this.splitContainer2.Panel1.Invalidate();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:centeringToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// set drawing location
        /// </summary>
        /// <param name="dno">data number</param>
        private void Centering(int dno)
        {
            try
            {
                if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    double Longitude = 0.0;
                    double Latitude = 0.0;
                    double Altitude = 0.0;

                    // A data number past the end falls back to point 0.
                    if (CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo) <= dno)
                    {
                        dno = 0; 
                    }
                    CGarmapFileDLLWrapper.GetTrackPosition_GMPF(m_currentTrackNo, dno, ref Latitude, ref Longitude, ref Altitude);                    
                    CMapBmpManagerDLLWrapper.centering_MapBmpMgr(Latitude, Longitude);
                }
                else
                {
                    // With no track but a map loaded, the map is shown from its origin.
                    if (CMapBmpManagerDLLWrapper.IsMapLoaded_MapBmpMgr())
                    {
                        CMapBmpManagerDLLWrapper.setDispOrigin_MapBmpMgr(0, 0);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:Centering", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Options are saved however the dialog was closed.
                m_frmOptions.ShowDialog();
                m_frmOptions.save(m_frmOptions.OptionFilename);


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:optionToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void splitContainer2_Panel1_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hover point so the altitude graph drops its red line, and empties the
            // status bar.
            m_nearestDataNo = -1;
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// event on flame list can enter
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void dGVFlightAnalysis_SelectionChanged(object sender, EventArgs e)
        {

            // Shared by both analysis grids; ignores selection changes made while the grids are
            // being refilled.
            if (m_fIgnoreEvent)
            {
                return;
            }

            
            try
            {
                MakeAnalysisResultPixelData();
                this.splitContainer2.Panel1.Invalidate();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:dGVFlightAnalysis_SelectionChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        /// <summary>
        /// make analysis result data on the map
        /// </summary>
        private void MakeAnalysisResultPixelData()
        {
            try
            {
                if (0 == CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    return;
                }

                // The selected tab decides which grid's current row is drawn; on other tabs the
                // overlay is cleared.
                if (tabControl1.SelectedTab == tPFliAnaLbyD)
                {
                    if (null == dGVFliAnaLbyD.CurrentRow)
                    {
                        return;
                    }
                }
                else if (tabControl1.SelectedTab == tPFlightAnalysisLift)
                {
                    if (null == dGVFlightAnalysis.CurrentRow)
                    {
                        return;
                    }
                }
                else
                {
                    //リストに関するタブではない
                    s_trackAnalysisPoints = null;
                    return;
                }


                int sdno = 0, edno = 0;
                if (tabControl1.SelectedTab == tPFliAnaLbyD)
                {
                    int selrowno = dGVFliAnaLbyD.CurrentRow.Index;
                    CFlightAnalysisDLLWrapper.GetStraightGlideDataIndexFlightData(selrowno, ref sdno, ref edno);
                }
                else if (tabControl1.SelectedTab == tPFlightAnalysisLift)
                {
                    int selrowno = dGVFlightAnalysis.CurrentRow.Index;
                    CFlightAnalysisDLLWrapper.GetClimbDataIndexFlightData(selrowno, ref sdno, ref edno);
                }


                // Row indices count from the analysis start. Example: a start of 120 and a row
                // spanning 30 to 35 give track points 150 to 155, six overlay points.
                int dtcnt = edno - sdno + 1;

                s_trackAnalysisPoints = new Point[dtcnt];
                for (int dno = 0; dno < dtcnt; dno++)
                {
                    int sgno = 0, sgdno = 0;
                    int adjdno = (dno + sdno) + m_flightAnalysisStartDno;
                    CGarmapFileDLLWrapper.ConvertTrackDno_to_SegmentDno_GMPF(m_currentTrackNo, adjdno, ref sgno, ref sgdno);
                    // The store's 1-based segment number is made zero-based to index
                    // s_trackpoints.
                    sgno--;

                    // Copies the projected track pixels, so the overlay has to be rebuilt whenever
                    // s_trackpoints is.
                    s_trackAnalysisPoints[dno] = new Point(s_trackpoints[sgno][sgdno].X, s_trackpoints[sgno][sgdno].Y);
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:MakeAnalysisResultPixelData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// event track data list selection changed
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void dGVTracklog_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_fIgnoreEvent)
                {
                    return;
                }

                // The row index equals the track data number, as UpdateTracklogList builds one row
                // per point.
                int rwi = dGVTracklog.CurrentCell.RowIndex;
                UpdateTracklogPosition(rwi);


                // The status bar shows the selected point's values.
                setStatusbarData(rwi);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:dGVTracklog_SelectionChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// on click menu[File]
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs when the File menu is clicked, so Add is offered only while a track is loaded.
            if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
            {
                addTrackLogToolStripMenuItem.Enabled = true;
            }
            else
            {
                addTrackLogToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// add other track data to list
        /// </summary>
        /// <param name="FileList">trackfile list</param>
        private void addTrackLog(string[] FileList)
        {
            try
            {
                CFilenameMgr fmgr = new CFilenameMgr();
                foreach (string filename in FileList)
                {

                    // Each added file is loaded into the store, replacing its contents, and the
                    // track with the current track number is copied from it.
                    if (fmgr.JudgeFiletype(filename, CFilenameMgr.FileKind.GARMAPFILE) || fmgr.JudgeFiletype(filename, CFilenameMgr.FileKind.IGCFILE))
                    {
                        LoadTrackLog(filename);


                        if (m_currentTrackNo < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                        {
                            // Only files that hold the selected track number get an entry in the four
                            // added-track lists and a list row, keeping them index-aligned.
                            buildAddTrackLogData();
                            addMuliFlightlistData(0, 0, 0, 0);
                        }
                    }
                }

                // Loading added files replaced the main file in the store, so it is loaded again.
                // ProcessNewTrackData is not run, so the lists and analysis stay as they were
                // built before.
                CGarmapFileDLLWrapper.DeleteTrackAll_GMPF();
                CGarmapFileDLLWrapper.DeleteWaypointAll_GMPF();
                LoadTrackLog(m_TrackLogFilename);

                // Both pixel caches are marked stale so the next paints project the new added
                // tracks.
                fTrackPixelDataValid = false;
                fAltPixelDataValid = false;
                this.splitContainer2.Panel1.Invalidate();
                this.tPAlt.Invalidate();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:addTrackLog", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// translate track data structure to add track structure
        /// </summary>
        private void buildAddTrackLogData()
        {
            try
            {
                // Copies every point of the current track number from the file just loaded, with
                // the values derived by getTracklogData.
                int count = CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(m_currentTrackNo);
                CTrackLog[] tracklog = new CTrackLog[count];
                for (int i = 0; i < count; i++)
                {
                    double lat = 0.0;
                    double lon = 0.0;
                    double alt = 0.0;
                    double vel = 0.0;
                    double dir = 0.0;
                    double lbyd = 0.0;
                    double verspd = 0.0;
                    int unixutc = 0;
                    getTracklogData(i, ref lat, ref lon, ref alt, ref vel, ref dir, ref lbyd, ref verspd, ref unixutc);
                    tracklog[i] = new CTrackLog();
                    tracklog[i].lat = lat;
                    tracklog[i].lon = lon;
                    tracklog[i].alt = alt;
                    tracklog[i].vel = vel;
                    tracklog[i].dir = dir;
                    tracklog[i].lbyd = lbyd;
                    tracklog[i].vertspd = verspd;
                    tracklog[i].unixutc = unixutc;
                }

                // The plot arrays get the same length so index d matches in all three lists; they
                // are filled on the next paint.
                s_addtracks.Add(tracklog);
                s_addtrackplots.Add(new Point[count]);
                s_addaltgrhs.Add(new Point[count]);

                CAddTrackInfo ati = new CAddTrackInfo();
                // -1 marks a track with no glider mark drawn yet.
                ati.lastplotdno = -1;
                s_addtrackinfo.Add(ati);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:buildAddTrackLogData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// find track data by time data
        /// </summary>
        /// <param name="atn">other track number</param>
        /// <param name="unixutc">time data</param>
        /// <returns>track data ptr</returns>
        private int convAddTrackTime_to_Dno(int atn, int unixutc)
        {
            int ans = 0;

            try
            {
                // An added-track number outside the list gives point 0.
                if (0 > atn || s_addtracks.Count <= atn)
                {
                    return 0;
                }
                int limit = s_addtracks[atn].Length;
                // Starts at the last point, so a time after every point gives the last one; for an
                // empty track this is -1. Example: times 100, 110, 120 and a query of 115 give 1;
                // 95 gives 0; 130 gives 2.
                ans = limit - 1;
                for (int i = 0; i < limit; i++)
                {
                    // Returns the last point at or before the given time, or 0 if the first point
                    // is already later. If no point is later than the time, the last point stays.
                    if (s_addtracks[atn][i].unixutc > unixutc)
                    {
                        ans = (0 < i) ? i - 1 : 0;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:searchAddTrackTime_to_Dno", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ans;
        }

        /// <summary>
        /// initialize multiflight list
        /// </summary>
        private void initMultiFlightlist()
        {
            try
            {
                // Columns are alt, speed, vertical speed and L/D, then a wide filler;
                // addMuliFlightlistData and updateMuliFlightlistData write cells 0 to 3 in this
                // order.
                dGVMultiFlight.Rows.Clear();
                dGVMultiFlight.Columns.Clear();

                int a = 0;
                dGVMultiFlight.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dGVMultiFlight.Columns.Add("_alt", "alt[m]");
                dGVMultiFlight.Columns[a++].Width = 60;
                dGVMultiFlight.Columns.Add("_speed", "V[km/h]");
                dGVMultiFlight.Columns[a++].Width = 60;
                dGVMultiFlight.Columns.Add("_vs", "VSP[m/s]");
                dGVMultiFlight.Columns[a++].Width = 60;

                dGVMultiFlight.Columns.Add("_lbyd", "L/D");
                dGVMultiFlight.Columns[a++].Width = 60;
                dGVMultiFlight.Columns.Add("_dummy", "");
                dGVMultiFlight.Columns[a++].Width = 300;
                for (int i = 0; i < a; i++)
                {
                    dGVMultiFlight.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:initMultiFlightlist", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// add multilist data
        /// </summary>
        /// <param name="alt">alt</param>
        /// <param name="vel">velocity</param>
        /// <param name="verticalSpeed">vertical speed</param>
        /// <param name="lbyd">L/D</param>
        private void addMuliFlightlistData(double alt, double vel, double verticalSpeed, double lbyd)
        {
            try
            {

                // Shown with the altitude offset; new rows start from all-zero values until the
                // first position update.
                String altData = (alt + m_altcal).ToString("F0");
                String velData = vel.ToString("F1");
                String vspd = verticalSpeed.ToString("F1");
                String lbd = lbyd.ToString("F1");
                dGVMultiFlight.Rows.Add(altData, velData, vspd, lbd);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:addMuliFlightlistData", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// update multilist data
        /// </summary>
        /// <param name="index">row index</param>
        /// <param name="alt">alt</param>
        /// <param name="vel">velocity</param>
        /// <param name="verticalSpeed">vertical speed</param>
        /// <param name="lbyd">L/D</param>
        private void updateMuliFlightlistData(int index, double alt, double vel, double verticalSpeed, double lbyd)
        {
            try
            {
                String altData = (alt + m_altcal).ToString("F0");
                String velData = vel.ToString("F1");
                String vspd = verticalSpeed.ToString("F1");
                String lbd = lbyd.ToString("F1");

                // The grid's indexer takes the column first and the row second.
                int j = 0;
                dGVMultiFlight[j++, index].Value = altData;
                dGVMultiFlight[j++, index].Value = velData;
                dGVMultiFlight[j++, index].Value = vspd;
                dGVMultiFlight[j++, index].Value = lbd;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:updateMuliFlightlistData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// set multilist cel stype
        /// </summary>
        private void setMultiFlightlistCellStyle()
        {
            try
            {
                // Row 0 is red like the main track. Row i uses cltbl[i-1], the colour added track
                // i-1 is drawn with; rows past the colours, like their tracks, get none.
                dGVMultiFlight.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                for (int i = 1; i < dGVMultiFlight.Rows.Count && i <= cltbl.Length; i++)
                {
                    dGVMultiFlight.Rows[i].DefaultCellStyle.ForeColor =  cltbl[i-1];
                }

 
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setMultiFlightlistCellStyle", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //バージョン情報
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is modal.
            frmAbout fAbout = new frmAbout();
            fAbout.ShowDialog();
        }
        //閉じる
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the options.
            Close();
        }

        /// <summary>
        /// mouse over alt graph tab
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void tPAlt_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // MouseHover fires once the mouse rests on the tab; from then on every move
                // updates the cursor until MouseLeave.
                dispAltGraphCursorInfo(m_altgrh_mousepos.X);
                m_altgraph_hoverIn = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tPAlt_MouseHover", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// mouse move on alt graph tab
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void tPAlt_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The position is stored on every move, so the hover handler can use where the
                // mouse rests.
                m_altgrh_mousepos = e.Location;
                if (m_altgraph_hoverIn)
                {
                    dispAltGraphCursorInfo(m_altgrh_mousepos.X);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tPAlt_MouseMove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// mouse leav alt tab
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void tPAlt_MouseLeave(object sender, EventArgs e)
        {
            // Moves stop driving the cursor until the mouse rests on the tab again.
            m_altgraph_hoverIn = false;
        }

        /// <summary>
        /// dump track data on alt tab
        /// </summary>
        /// <param name="xpos">mouse position</param>
        private void dispAltGraphCursorInfo(int xpos)
        {
            try
            {
                // Moves the glider and the status bar to the point at the mouse's time on the
                // graph.
                int dno = altxpos_to_dno(xpos);
                UpdateTracklogPosition(dno);
                setStatusbarData(dno);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:dispAltGraphCursorInfo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// calc data pointer
        /// </summary>
        /// <param name="xpos">mouse position</param>
        /// <returns>track data ptr</returns>
        private int altxpos_to_dno(int xpos)
        {

            int dno = 0;
            // The stored mouse X becomes unix time rounded to the nearest second by adding 0.5
            // before truncation (1000.6 becomes 1001, 1000.4 becomes 1000), and the store returns
            // the data number for that time.
            try
            {
                //UNIXTIME計算
                int UnixUTC = (int)(m_apd.Pixel_to_X(m_altgrh_mousepos.X) + 0.5);
                

                dno = CGarmapFileDLLWrapper.GetTrackDataPtr_by_time_GMPF(m_currentTrackNo, UnixUTC);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:altxpos_to_dno", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dno;
        }

        /// <summary>
        /// mouse push down on alt tab
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void tPAlt_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Unlike the map panel, a press here starts no drag; it only picks the point for
                // the video or the context menu.
                m_changePlaying_dno = altxpos_to_dno(e.X);

                if (e.Button == MouseButtons.Left)
                {
                    if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                    {
                        changePlaying(m_changePlaying_dno, Control.ModifierKeys);
                    }
                }
                else
                {
                    // The menu is disabled unless both a track log and a video have been opened.
                    contextMenuStrip1.Enabled = ("" == m_TrackLogFilename || "" == m_VideoFilename) ? false : true;
                    contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tPAlt_MouseDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// on click menu item that change palying frame position
        /// </summary>
        /// <param name="sender">dummy</param>
        /// <param name="e">dummy</param>
        private void tSMIPlayFromHere_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 < CGarmapFileDLLWrapper.GetTrackCount_GMPF())
                {
                    // Both menu items share this handler: play from here acts like Ctrl+click and
                    // the other item like Alt+click.
                    changePlaying(m_changePlaying_dno, (sender == tSMIPlayFromHere) ? Keys.Control : Keys.Alt);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tSMIPlayFromHere_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// set the element of big display
        /// </summary>
        /// <param name="vel">velocity</param>
        /// <param name="alt">alt</param>
        /// <param name="verticalSpeed">vertical speed</param>
        /// <param name="LbyD">L by D</param>
        private void setBigDisplay(double vel, double alt, double verticalSpeed, double LbyD)
        {
            try
            {
                
                    // Sends the four shown values, altitude already including the offset.
                    if (null != m_frmBigDisplay)
                    {
                        m_frmBigDisplay.setSpeed(vel);
                        m_frmBigDisplay.setAlt(alt);
                        m_frmBigDisplay.setVerticalSpeed(verticalSpeed);
                        m_frmBigDisplay.setLbyD(LbyD);                        
                    }
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setBigDisplay", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// on video close called by frmvideo
        /// </summary>
        public void notifyVideoClose()
        {
            
            // Hides the big display along with the video window.
            m_frmBigDisplay.Hide();

            // Keeps the video window's bounds so the next video opened in processOpenFilelist
            // reuses them.
            m_frmVidoProp[0].X = m_frmVideo.Left;
            m_frmVidoProp[0].Y = m_frmVideo.Top;
            m_frmVidoProp[1].X = m_frmVideo.Width;
            m_frmVidoProp[1].Y = m_frmVideo.Height;
            
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // Nothing to do before a video window has been made or a video opened.
                if (null == m_frmVideo)
                {
                    return;
                }
                if ("" == m_VideoFilename)
                {
                    return;
                }

                // Minimising the main form hides both side windows.
                if (WindowState == FormWindowState.Minimized)
                {
                    m_frmVideo.Hide();
                    m_frmBigDisplay.Hide();
                }
                else
                {
                    if (!m_frmVideo.IsDisposed)
                    {
                        m_frmVideo.Show();
                        // On restore or resize the video window is shown again to the right of the
                        // main form, below the big display, and raised.
                        m_frmVideo.Top = this.Top + m_frmBigDisplay.Height;
                        m_frmVideo.Left = this.Left + this.Width;
                        if (m_frmVideo.WindowState == FormWindowState.Minimized)
                        {
                            m_frmVideo.WindowState = FormWindowState.Normal;
                        }
                        m_frmVideo.BringToFront();
                    }
                    m_frmBigDisplay.Show();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:frmMain_Resize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Fit only refits the view to the track when no map is loaded.
                if (!CMapBmpManagerDLLWrapper.IsMapLoaded_MapBmpMgr())
                {
                    SetTrackViewParameter();
                    this.splitContainer2.Panel1.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:fitToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs when the View menu is clicked, so Fit is offered only without a map.
                this.fitToolStripMenuItem.Enabled = (!CMapBmpManagerDLLWrapper.IsMapLoaded_MapBmpMgr()) ? true : false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:viewToolStripMenuItem_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cBSelTrackNo_KeyDown(object sender, KeyEventArgs e)
        {

        }





        private void openProjectFile(string filename)
        {
            // Reads track, map and video names and window bounds from XML.
            XmlSerializer serializer = new XmlSerializer(typeof(CProjectFile));

            CProjectFile cpf;
            using (FileStream fs = new FileStream(filename, FileMode.Open))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is turned off and no resolver is set, so the reader resolves no
                // external resources.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(fs, settings);

                cpf = (CProjectFile)serializer.Deserialize(reader);


                reader.Close();
                fs.Close();
            }


            // Files open in this order: the track first, so the map branch's Centering(0) finds
            // the first track point, then the map, then the video.
            processOpenFilelist(new string[] { cpf.tracklogfile });

            // The thread sleeps one second between steps, during which the window does not
            // respond.
            System.Threading.Thread.Sleep(1000);
            processOpenFilelist(new string[] { cpf.mapfile });

            System.Threading.Thread.Sleep(1000);
            processOpenFilelist(new string[] { cpf.videofile });

            System.Threading.Thread.Sleep(1000);
            // Positions are always restored; sizes only when they are positive.
            this.Left = cpf.frmMain_pos.X;
            this.Top = cpf.frmMain_pos.Y;

            if (0 < cpf.frmMain_size.X)
            {
                this.Width = cpf.frmMain_size.X;
            }
            if (0 < cpf.frmMain_size.Y)
            {
                this.Height = cpf.frmMain_size.Y;
            }

            // The track view is refitted to the restored window size.
            SetTrackViewParameter();
            this.splitContainer2.Panel1.Invalidate();

            // m_frmVideo exists here because createVideoFrom ran at startup.
            m_frmVideo.Left = cpf.frmVideo_pos.X;
            m_frmVideo.Top = cpf.frmVideo_pos.Y;

            if (0 < cpf.frmVideo_size.X)
            {
                m_frmVideo.Width = cpf.frmVideo_size.X;
            }
            if (0 < cpf.frmVideo_size.Y)
            {
                m_frmVideo.Height = cpf.frmVideo_size.Y;
            }


            m_frmBigDisplay.Left = cpf.frmBigDisplay_pos.X;
            m_frmBigDisplay.Top = cpf.frmBigDisplay_pos.Y;
            if (0 < cpf.frmBigDisplay_size.X)
            {
                m_frmBigDisplay.Width = cpf.frmBigDisplay_size.X;
            }
            if (0 < cpf.frmBigDisplay_size.Y)
            {
                m_frmBigDisplay.Height = cpf.frmBigDisplay_size.Y;
            }


 
        }

        private void saveProjectFile(string filename)
        {
            // Writes the names of the open files and the bounds of all three windows as XML.
            XmlSerializer serializer = new XmlSerializer(typeof(CProjectFile));

            // FileMode.Create replaces any existing file of that name.
            FileStream fs = new FileStream(filename, FileMode.Create);

            CProjectFile cpf = new CProjectFile();

            cpf.tracklogfile = m_TrackLogFilename;
            cpf.mapfile = m_MapFilename;
            cpf.videofile = m_VideoFilename;


            cpf.frmMain_pos.X = this.Left;
            cpf.frmMain_pos.Y = this.Top;
            cpf.frmMain_size.X = this.Width;
            cpf.frmMain_size.Y = this.Height;

            cpf.frmVideo_pos.X = m_frmVideo.Left;
            cpf.frmVideo_pos.Y = m_frmVideo.Top;
            cpf.frmVideo_size.X = m_frmVideo.Width;
            cpf.frmVideo_size.Y = m_frmVideo.Height;

            cpf.frmBigDisplay_pos.X = m_frmBigDisplay.Left;
            cpf.frmBigDisplay_pos.Y = m_frmBigDisplay.Top;
            cpf.frmBigDisplay_size.X = m_frmBigDisplay.Width;
            cpf.frmBigDisplay_size.Y = m_frmBigDisplay.Height;


            // The stream is closed even when serialization throws.
            try
            {
                serializer.Serialize(fs, cpf);
            }
            finally
            {
                fs.Close();
            }
 
        }

        private void saveProjectFileAsToolStripMenuItem3_Click(object sender, EventArgs e)
        {

            // Project files use the .vtp extension.
            saveFileDialog1.Title = "Save project file";
            saveFileDialog1.Filter = "vtp|*.vtp|all(*.*)|*.*";
            saveFileDialog1.InitialDirectory = "";
            // The default name is the track log's base name with .vtp; with no track log open it
            // is just .vtp.
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(m_TrackLogFilename) + ".vtp";
            saveFileDialog1.OverwritePrompt = true;
            if (DialogResult.OK != saveFileDialog1.ShowDialog())
            {
                return;
            }

            try
            {
                saveProjectFile(saveFileDialog1.FileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:saveProjectFileAsToolStripMenuItem3_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
