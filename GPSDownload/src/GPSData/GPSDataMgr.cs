/*
 * Runs a modal dialog that downloads GPS tracks over a COM port from a Garmin or Galvetec receiver
 * into the GarmapFile track store, and also passes reads and exports on to that store. On Download
 * the chosen port and baud rate are written to m_property and, under the selected maker, to
 * m_dlpref; the caller can save and load m_property as XML. Download then clears every stored
 * track, and one of two downloaders fills the store through AddTrack_GMPF, AddTrackSegment_GMPF
 * and AddTrackData_GMPF with Unix UTC times. The dialog closes with OK only when that downloader
 * succeeds. Progress events from both ActiveX controls go through setProgress, which moves the
 * update onto the form's thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GarmapFileDLLWrapper;

namespace GPSData
{
    /// <summary>
    /// GPSからのダウンロードダイアログ。設定の保持と、トラックストア(GarmapFile)への窓口も兼ねる
    /// </summary>
    public partial class GPSDataMgr : Form
    {
        /// <summary>
        /// Garmin time counts seconds from 1989-12-31 00:00 UTC, which is this many seconds after
        /// 1970-01-01 00:00 UTC.
        /// </summary>
        const int GARMIN_TIME_OFFSET = 631065600;

        /// <summary>
        /// 保存される設定(通信ポート、ボーレート、時差、測地系)
        /// </summary>
        GPSDataMgr_property m_property = new GPSDataMgr_property();

        /// <summary>
        /// メーカーごとの通信ポートとボーレート
        /// </summary>
        GPSDownloadPreferenceManager m_dlpref = new GPSDownloadPreferenceManager();

        /// <summary>
        /// Receivingイベントで受け取った進捗。updateProgressが表示に使う
        /// </summary>
        int m_nReceived = 0;
        /// <summary>
        /// Together with m_nReceived, written by setProgress just before updateProgress reads them;
        /// both are zero until the first call.
        /// </summary>
        int m_nTotal = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GPSDataMgr()
        {
            InitializeComponent();
            // Selecting the first maker seeds the port and baud rate inputs from m_dlpref.
            cBManufacture.SelectedIndex = 0;
        }

        /// <summary>
        /// 設定をXMLで保存する。filenameは呼び出し側が決めるパス(相対なら作業フォルダから)
        /// </summary>
        public bool save(string filename)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(GPSDataMgr_property));

                // FileMode.Create overwrites an existing file, so each save replaces the whole
                // previous settings file.
                FileStream fileStr = new FileStream(filename, FileMode.Create);
                xmlSerializer.Serialize(fileStr, m_property);
                fileStr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Returns true whether or not the write succeeded; a failure reaches the user only
            // through the message box above.
            return true;
        }

        /// <summary>
        /// 設定をXMLから読み込む。ファイルがまだないとき(初回起動)は既定値のまま
        /// </summary>
        public bool load(string filename)
        {
            try
            {
                // Returns before any parsing, so m_property keeps its current values.
                if (!File.Exists(filename)) return true;

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(GPSDataMgr_property));

                GPSDataMgr_property property;
                using (FileStream fileStr = new FileStream(filename, FileMode.Open))
                {
                    property = (GPSDataMgr_property)xmlSerializer.Deserialize(fileStr);
                }
                // m_property is replaced only after the whole file has deserialized, so a
                // malformed file leaves the previous settings in place and only shows the warning
                // below.
                this.m_property = property;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning:load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }

        /// <summary>
        /// ダイアログ表示時: 前回使った通信ポートとボーレートを表示する
        /// </summary>
        private void GPSDataMgr_Shown(object sender, EventArgs e)
        {
            try
            {
                // Shown fires after the constructor, so these last-used values from m_property
                // override what selecting the first maker loaded from m_dlpref. A commport outside
                // the control's 1 to 255 range makes NumericUpDown throw, which ends in the
                // message box.
                nUDCommPort.Value = m_property.commport;
                cBBaudRate.Text = m_property.baudrate.ToString();
                // Resets the bar and label to 0 / 0 each time the dialog opens.
                setProgress(0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:GPSDataMgr_Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// メーカーを選んだとき: そのメーカーの通信ポートとボーレートを表示する
        /// </summary>
        private void cBManufacture_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is one of the two designer strings, Garmin or Galvetec, and is
                // passed to m_dlpref as the maker.
                string ma = (string)cBManufacture.SelectedItem;
                nUDCommPort.Value = m_dlpref.commport(ma);
                cBBaudRate.Text = m_dlpref.baudrate(ma).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:cBManufacture_SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ダウンロードボタン: GPSのトラックをトラックストアに読み込む
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                string ma = (string)cBManufacture.SelectedItem;
                // The cast cannot overflow, because the control limits the port to 1 to 255.
                m_property.commport = (Int16)nUDCommPort.Value;
                // The baud combo box accepts free text, so int.Parse throws on anything
                // non-numeric; this happens before the store is cleared, so the old tracks
                // survive.
                m_property.baudrate = int.Parse(cBBaudRate.Text);
                // Remembers the port and rate under the selected maker, so choosing that maker
                // again later shows them.
                m_dlpref.commport(ma, m_property.commport);
                m_dlpref.baudrate(ma, m_property.baudrate);

                // Disabled while the download runs; the finally block re-enables it on every
                // outcome.
                btnDownload.Enabled = false;
                setProgress(0, 0);

                // The new tracks replace the old ones, so the first downloaded track is track 0,
                // the one frmMain draws and saves.
                CGarmapFileDLLWrapper.DeleteTrackAll_GMPF();
                bool ret;
                // Any maker other than the Galvetec name, which with this combo box means Garmin,
                // takes the Garmin path.
                if (GPSManufacture.GPS_GALVETEC() == ma)
                {
                    ret = downloadGalvetec();
                }
                else
                {
                    ret = downloadGarmin();
                }

                // On success, setting DialogResult closes the modal dialog; on failure it stays
                // open so the user can retry, though the store has already been emptied.
                if (ret)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnDownload_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnDownload.Enabled = true;
            }
        }

        /// <summary>
        /// Garmin: 全トラックをセグメントごとにトラックストアへ
        /// </summary>
        private bool downloadGarmin()
        {
            axGarComm1.CommPort = m_property.commport;
            axGarComm1.BaudRate = m_property.baudrate;

            // The counts and data read below are what DownloadTrack fetched into the control.
            axGarComm1.DownloadTrack();
            int trackCount = axGarComm1.GetTrackCount();
            // Zero tracks counts as failure whatever the cause, and the control's error code is
            // shown for diagnosis.
            if (0 == trackCount)
            {
                lblProgress.Text = "No track (error " + axGarComm1.GetErrorCode() + ")";
                return false;
            }

            for (int tno = 0; tno < trackCount; tno++)
            {
                // Each device track becomes a new store track; gtno is the store's index for it,
                // used for all of its segments and points.
                int gtno = CGarmapFileDLLWrapper.AddTrack_GMPF(axGarComm1.GetTrackName(tno));
                int segmentCount = axGarComm1.GetTrackSegmentCount(tno);
                for (int sno = 0; sno < segmentCount; sno++)
                {
                    // A store segment is opened for every device segment, even one whose points
                    // all fail below, so the segment numbers match the device's.
                    CGarmapFileDLLWrapper.AddTrackSegment_GMPF(gtno);
                    int dataCount = axGarComm1.GetTrackSegmentDataCount(tno, sno);
                    for (int dno = 0; dno < dataCount; dno++)
                    {
                        double lat = 0.0;
                        double lon = 0.0;
                        double alt = 0.0;
                        // A point whose position cannot be read is skipped, and its time is not
                        // read.
                        if (!axGarComm1.GetTrackPosition(tno, sno, dno, ref lat, ref lon, ref alt)) continue;
                        // Shifts Garmin's epoch to Unix time: a Garmin time of 0 becomes
                        // 631065600, and 86400 (one day later) becomes 631152000.
                        int unixutc = GARMIN_TIME_OFFSET + axGarComm1.GetTrackGarminTime(tno, sno, dno);
                        CGarmapFileDLLWrapper.AddTrackData_GMPF(gtno, lat, lon, alt, unixutc);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Galvetec: フライト一覧から選んだ1フライトをトラックストアへ
        /// </summary>
        private bool downloadGalvetec()
        {
            // If opening fails, nothing else runs and the try whose finally closes the port is
            // never entered.
            if (!axGalvetecComm1.OpenPort(m_property.commport))
            {
                lblProgress.Text = "Cannot open COM" + m_property.commport;
                return false;
            }
            try
            {
                // A failed list download, or a cancelled flight choice below, returns false
                // without any message and leaves lblProgress unchanged.
                if (!axGalvetecComm1.downloadFlightList()) return false;

                // Start of each flight, UTC, as the device lists it (u: UTC, d: duration).
                int flightCount = axGalvetecComm1.getFlightCount();
                // start holds each flight's UTC start by list position, so the index the dialog
                // returns also picks the right start below.
                DateTime[] start = new DateTime[flightCount];
                frmFlightList flightList = new frmFlightList();
                for (int no = 0; no < flightCount; no++)
                {
                    short yy = 0, mm = 0, dd = 0, uh = 0, um = 0, us = 0, dh = 0, dm = 0, ds = 0;
                    axGalvetecComm1.getFlightProp(no, ref yy, ref mm, ref dd, ref uh, ref um, ref us, ref dh, ref dm, ref ds);
                    // DateTime throws on out-of-range fields; the finally closes the port first,
                    // then btnDownload_Click shows the error.
                    start[no] = new DateTime(yy, mm, dd, uh, um, us, DateTimeKind.Utc);
                    // Only the displayed start is shifted by tz_offset seconds, and start[] stays
                    // UTC: a tz_offset of 32400 shows a 01:00:00 UTC start as 10:00:00. The
                    // duration shows hours unpadded and minutes and seconds in two digits, so 1 h
                    // 5 min 3 s reads 1:05:03.
                    flightList.add(start[no].AddSeconds(m_property.tz_offset).ToString("yyyy/MM/dd HH:mm:ss"),
                        string.Format("{0}:{1:00}:{2:00}", dh, dm, ds));
                }
                if (DialogResult.OK != flightList.ShowDialog(this)) return false;
                // The selected row index is used directly as the device flight number and as the
                // index into start.
                int flight = flightList.getFlightIndex();

                if (!axGalvetecComm1.downloadSpecifiedTrack(flight)) return false;

                // A point's time is seconds since midnight UTC of the flight's day.
                int unixday = (int)(start[flight].Date - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                // Only the chosen flight is stored, as one track with a single segment.
                int gtno = CGarmapFileDLLWrapper.AddTrack_GMPF(axGalvetecComm1.getTrackNameStr());
                CGarmapFileDLLWrapper.AddTrackSegment_GMPF(gtno);
                int dataCount = axGalvetecComm1.getTrackCount();
                for (int dno = 0; dno < dataCount; dno++)
                {
                    double lat = 0.0;
                    double lon = 0.0;
                    double alt = 0.0;
                    int ts = 0;
                    // Unreadable points are skipped, as in downloadGarmin.
                    if (!axGalvetecComm1.getTrackData(dno, ref lat, ref lon, ref alt, ref ts)) continue;
                    // Adds midnight of the flight's day to the seconds of the day: with unixday D,
                    // a ts of 37800 is stored as D + 37800, which is 10:30:00 UTC on that day.
                    CGarmapFileDLLWrapper.AddTrackData_GMPF(gtno, lat, lon, alt, unixday + ts);
                }
                return true;
            }
            finally
            {
                // Runs on every exit after a successful open, including early returns and
                // exceptions, so the port is released before any error box appears.
                axGalvetecComm1.ClosePort();
            }
        }

        /// <summary>
        /// 受信の進捗(Garmin)
        /// </summary>
        private void axGarComm1_Receiving(object sender, AxGARCOMMLib._DGarCommEvents_ReceivingEvent e)
        {
            // Both controls report through the same setProgress path, so the display works the
            // same for either maker.
            setProgress(e.nReceived, e.nTotal);
        }

        /// <summary>
        /// 受信の進捗(Galvetec)
        /// </summary>
        private void axGalvetecComm1_Receiving(object sender, AxJalleTor._DGalvetecCommEvents_ReceivingEvent e)
        {
            setProgress(e.nReceived, e.nTotal);
        }

        /// <summary>
        /// 進捗を覚えて、フォームのスレッドで表示を更新する
        /// </summary>
        private void setProgress(int nReceived, int nTotal)
        {
            // Kept in fields because the delegate takes no arguments; updateProgress reads them
            // from here.
            m_nReceived = nReceived;
            m_nTotal = nTotal;
            Delegate_updateComponent update = new Delegate_updateComponent(updateProgress);
            // Off the form's thread, Invoke runs the update on the UI thread and waits for it to
            // finish; on the UI thread it runs directly.
            if (InvokeRequired)
            {
                Invoke(update);
            }
            else
            {
                update();
            }
        }

        /// <summary>
        /// 進捗バーとラベルを更新する。転送中はメッセージループが回らないので、その場で描き直す
        /// </summary>
        private void updateProgress()
        {
            // Raising Maximum to at least the received count keeps Value within the range
            // ProgressBar requires: received 120 of total 100 gives Maximum 120. For 0 and 0, both
            // are 0.
            pBProgress.Maximum = Math.Max(m_nTotal, m_nReceived);
            pBProgress.Value = m_nReceived;
            lblProgress.Text = m_nReceived + " / " + m_nTotal;
            pBProgress.Refresh();
            lblProgress.Refresh();
        }

        // ==============================================================================
        // トラックストア(GarmapFile)への窓口。区間(leg)はここでは0から、ストアのセグメントは1から
        // ==============================================================================

        public int gmf_getTrackDataCount(int tno)
        {
            return CGarmapFileDLLWrapper.GetTrackDataCount_GMPF(tno);
        }

        /// <summary>
        /// Returns the store's segment count, which callers treat as legs numbered from 0.
        /// </summary>
        public int gmf_getTrackLegCount(int tno)
        {
            return CGarmapFileDLLWrapper.GetTrackSegmentCount_GMPF(tno);
        }

        public int gmf_getTrackLegDataCount(int tno, int leg)
        {
            // Leg 0 is store segment 1, leg 1 is segment 2, and so on.
            return CGarmapFileDLLWrapper.GetTrackSegmentDataCount_GMPF(tno, leg + 1);
        }

        /// <summary>
        /// The first and last data numbers of the leg, counted over the whole track.
        /// </summary>
        public void gmf_getTrackLeg(int tno, int leg, ref int start, ref int end)
        {
            // Uses the same leg-to-segment shift; start and end come back as track-wide data
            // numbers.
            CGarmapFileDLLWrapper.GetTrackSegment_GMPF(tno, leg + 1, ref start, ref end);
        }

        /// <summary>
        /// dno is a track-wide data number from 0, like the start and end returned by
        /// gmf_getTrackLeg.
        /// </summary>
        public void gmf_getTrackPosition(int tno, int dno, ref double lat, ref double lon, ref double alt)
        {
            CGarmapFileDLLWrapper.GetTrackPosition_GMPF(tno, dno, ref lat, ref lon, ref alt);
        }

        /// <summary>
        /// Handed on in the store's order: west longitude, north latitude, east longitude, south
        /// latitude, highest altitude, lowest altitude.
        /// </summary>
        public void gmf_getAutoScaleValue(ref double west, ref double north, ref double east, ref double south, ref double altMax, ref double altMin)
        {
            CGarmapFileDLLWrapper.GetAutoScaleValue_GMPF(ref west, ref north, ref east, ref south, ref altMax, ref altMin);
        }

        /// <summary>
        /// Returns the store's own success flag, unlike save, which reports failure only through a
        /// message box.
        /// </summary>
        public bool gmf_save(string filename)
        {
            return CGarmapFileDLLWrapper.Save_GMPF(filename);
        }

        /// <summary>
        /// trackno is 1-based, as in the store.
        /// </summary>
        public bool gmf_writeIGCFile(string filename, int trackno, string s1, string s2)
        {
            return CGarmapFileDLLWrapper.WriteIGCFile_GMPF(filename, trackno, s1, s2);
        }

        /// <summary>
        /// trackno is passed on to the store unchanged.
        /// </summary>
        public bool gmf_writeKMLFile(string filename, int trackno)
        {
            return CGarmapFileDLLWrapper.WriteKMLFile_GMPF(filename, trackno);
        }
    }
}
