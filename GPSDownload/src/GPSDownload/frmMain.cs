/*
 * Downloads GPS track data through the manager's dialog, draws the current track as red lines in
 * the panel, and saves it as gm2, igc or kml. The manager, the current track number, the pixel
 * arrays and the validity flag are shared by all the handlers. A download or a resize clears the
 * flag and invalidates the panel. The next paint then fits the view region to the track bounds and
 * the panel size, converts every track point to a pixel, and draws only if that conversion
 * finished.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GPSData;
using MapDatumDLLWrapper;
using MapBmpManagerDLLWrapper;
using GarmapFileDLLWrapper;
using PROGRAM_CONSTANT;


namespace GPSDownload
{
    /// <summary>
    /// メインのフォーム
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// GPSデータを制御するクラス
        /// </summary>
        GPSDataMgr g_GPSDataMgr = new GPSDataMgr();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

        }

        /// <summary>
        /// ロード完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Options are read from the same file name that frmMain_FormClosed writes back, so
            // settings carry over between runs.
            g_GPSDataMgr.load(CDefine.GPSDATAMGR_OPTION_FILENAME);
        }

        /// <summary>
        /// 終了直前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            g_GPSDataMgr.save(CDefine.GPSDATAMGR_OPTION_FILENAME);
        }

        /// <summary>
        /// ダウンロードボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBDownload_Click(object sender, EventArgs e)
        {
            // Whatever the dialog returns, the pixel data is marked stale so that the repaint
            // fetches the track data again and redraws it.
            g_GPSDataMgr.ShowDialog();

            fTrackPixelDataValid = false;
            panel1.Invalidate();
        }

        /// <summary>
        /// 今のトラックデータを参照して、ピクセルのトラックログデータを作る
        /// </summary>
        private void MakeTracklogPixelData()
        {
            try
            {

                // With no points this returns before the flag is set. The flag stays false because
                // SetTrackViewParameter cleared it, so panel1_Paint draws nothing. s_trackpoints
                // keeps its old contents.
                int trackDataCount = g_GPSDataMgr.gmf_getTrackDataCount(m_currentTrackNo);

                if (0 == trackDataCount)        // 有効なデータがないときは抜ける
                {
                    return;
                }

                int legCount = g_GPSDataMgr.gmf_getTrackLegCount(m_currentTrackNo);
                // Jagged array with one row per leg. DrawTrack later reads it using the same leg
                // count.
                s_trackpoints = new Point[legCount][];

                // The leg counter starts at 1 and each leg index is iLeg - 1. For example,
                // legCount 3 fills rows 0, 1 and 2.
                for (int iLeg = 1; iLeg <= legCount; iLeg++)
                {
                    int nLegPointDataCount = 0;
                    int nStart = 0;
                    int nEnd = 0;

                    //トラックログの１つの区間の数
                    nLegPointDataCount = g_GPSDataMgr.gmf_getTrackLegDataCount(m_currentTrackNo, iLeg - 1);
                    s_trackpoints[iLeg - 1] = new Point[nLegPointDataCount];

                    //トラックログの区間の中で一番最初のインデックスとデータ件数
                    g_GPSDataMgr.gmf_getTrackLeg(m_currentTrackNo, iLeg - 1, ref nStart, ref nEnd);

                    for (int iLegPoint = 0; iLegPoint < nLegPointDataCount; iLegPoint++)
                    {
                        double lat = 0.0;
                        double lon = 0.0;
                        double altitude = 0.0;

                        double dispX = 0.0;
                        double dispY = 0.0;

                        // Point indexes are global across the track: the leg's start index plus
                        // the offset. For example, with nStart 120, the third point of the leg is
                        // index 122. The loop bound comes from the leg's data count.
                        g_GPSDataMgr.gmf_getTrackPosition(this.m_currentTrackNo, iLegPoint + nStart, ref  lat, ref lon, ref altitude);

                        CMapBmpManagerDLLWrapper.Geocoord2Pixel_MapBmpMgr(lat, lon, ref dispX, ref dispY);

                        // The cast truncates toward zero, so 10.9 becomes pixel 10.
                        s_trackpoints[iLeg - 1][iLegPoint] = new Point((int)dispX, (int)dispY);

                    }

                }
                // The flag is set only after every leg has been converted. An exception skips this
                // line, leaving the flag false, and shows a message instead.
                fTrackPixelDataValid = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR:MakeTracklogPixelData", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 指定のウィンドウのサイズに合うように、表示領域を設定する
        /// </summary>
        private void SetTrackViewParameter()
        {
            try
            {
                double maxLat = 0.0;
                double minLat = 0.0;
                double maxLon = 0.0;
                double minLon = 0.0;
                double maxAlt = 0.0;
                double minAlt = 0.0;

                // The bounds come back as min longitude, max latitude, max longitude and min
                // latitude. They are then passed as the top-left corner (maxLat, minLon) followed
                // by the bottom-right corner (minLat, maxLon).
                g_GPSDataMgr.gmf_getAutoScaleValue(ref minLon, ref maxLat, ref maxLon, ref minLat, ref maxAlt, ref minAlt);

                CMapBmpManagerDLLWrapper.SetGeoCoordViewRegion_MapBmpMgr(maxLat, minLon, minLat, maxLon);
                int width = this.panel1.Width;
                int height = this.panel1.Height;

                // The drawing size is the panel's current size. This is why a resize must rerun
                // this method before points are converted again.
                CMapBmpManagerDLLWrapper.SetDrawSizeViewRegion_MapBmpMgr(width, height);
                CMapBmpManagerDLLWrapper.setDispOrigin_MapBmpMgr(0, 0);

                //表示を整合性のとれたものに補正する。
                CMapBmpManagerDLLWrapper.FitViewRegion_MapBmpMgr();

                // The conversion that follows must set the flag back to true. Otherwise the track
                // is not drawn.
                this.fTrackPixelDataValid = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR:SetTrackViewParameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// パネルの中にトラックログを描く
        /// </summary>
        private void DrawTrack(PaintEventArgs e)
        {
            try
            {
                // The leg count is fetched again and used to index s_trackpoints. This assumes the
                // array was built by MakeTracklogPixelData for the same track number.
                int legCount = g_GPSDataMgr.gmf_getTrackLegCount(m_currentTrackNo);
                GraphicsPath[] graphpath = new GraphicsPath[legCount];

                for (int iLeg = 0; iLeg < legCount; iLeg++)
                {
                    graphpath[iLeg] = new GraphicsPath();
                    graphpath[iLeg].StartFigure();
                    graphpath[iLeg].AddLines(s_trackpoints[iLeg]);
                    // Each leg is drawn as a separate open polyline with an opaque red pen of
                    // width 2, so separate legs are not joined. The path is disposed straight
                    // after drawing.
                    using (Pen pen = new Pen(Color.FromArgb(255, 255, 0, 0), 2)) e.Graphics.DrawPath(pen, graphpath[iLeg]);
                    graphpath[iLeg].Dispose();

                }



            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.Message, "ERROR:DrawTrack", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// パネルのpaintイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The view region is set before the conversion, so the pixel positions match the
                // panel's current size and the track bounds.
                if (false == this.fTrackPixelDataValid)        // トラックデータをピクセルデータに変換しなおす
                {
                    SetTrackViewParameter();
                    MakeTracklogPixelData();
                }

                //トラック表示
                if (true == this.fTrackPixelDataValid)        // トラックをピクセルデータに変換し直したなら表示
                {
                    DrawTrack(e);
                }
            }
            catch (Exception eee)
            {

                MessageBox.Show(eee.Message, "ERROR:splitContainer2_Panel1_Paint", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// パネルがリサイズされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Resize(object sender, EventArgs e)
        {
            // A size change makes the stored pixel positions out of date, so the flag is cleared
            // and a repaint is requested to rebuild them.
            this.fTrackPixelDataValid = false;
            this.panel1.Invalidate();

        }

        /// <summary>
        /// このプロジェクトで持つ変数
        /// </summary>
        int m_currentTrackNo = 0;

        /// <summary>
        /// このプロジェクトで持つ変数
        /// </summary>
        Point[][] s_trackpoints;

        /// <summary>
        /// このプロジェクトで持つ変数
        /// </summary>
        bool fTrackPixelDataValid = false;

        /// <summary>
        /// 保存ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBSave_Click(object sender, EventArgs e)
        {
            try
            {
                // FilterIndex 1 preselects the gm2 entry. The empty FileName clears any name left
                // from the previous save.
                saveFileDialog1.Filter = "gm2(*.gm2)|*.gm2|igc(*.igc)|*.igc|kml(*.kml)|*.kml";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.FileName = "";

                if (DialogResult.OK != saveFileDialog1.ShowDialog()) { return; }

                CFilenameMgr filenameMgr = new CFilenameMgr();

                // The writer is chosen from the type that JudgeFiletype reports for the chosen
                // name. If no type matches, nothing is written and no message is shown.
                if (filenameMgr.JudgeFiletype(saveFileDialog1.FileName, CFilenameMgr.FileKind.GARMAPFILE))
                {
                    g_GPSDataMgr.gmf_save(saveFileDialog1.FileName);
                    return;
                }
                else if (filenameMgr.JudgeFiletype(saveFileDialog1.FileName, CFilenameMgr.FileKind.IGCFILE))
                {
                    // The two text arguments are both passed the literal "IGC", and the numeric
                    // argument is 1, the same value passed to the kml writer.
                    g_GPSDataMgr.gmf_writeIGCFile(saveFileDialog1.FileName, 1,"IGC","IGC");
                    return;
                }
                else if (filenameMgr.JudgeFiletype(saveFileDialog1.FileName, CFilenameMgr.FileKind.KMLFILE))
                {
                    g_GPSDataMgr.gmf_writeKMLFile(saveFileDialog1.FileName, 1);
                    return;
                }
               
            }
            catch (Exception eee)
            {

                MessageBox.Show(eee.Message, "ERROR:splitContainer2_Panel1_Paint", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
