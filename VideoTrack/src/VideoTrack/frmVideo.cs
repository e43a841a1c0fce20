/*
 * Plays a video through the hosted WPF control and keeps it in step with a flight track held by
 * the main form. Track time is computed as takeoff time plus media position plus two offsets:
 * m_dtcal_main, from the file time or the Takeoff button, and m_dtcal_sub, from shiftPlayTime. A
 * timer asks the main form for altitude, speed and heading at that time and shows them. An
 * altitude offset is added for display and sent to the main form; it is set by hand or once
 * automatically at the takeoff second.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VideoTrack
{
    public partial class frmVideo : Form
    {
        private frmMain m_frmMain = null;

        private double m_target_altitude_value = -1;      // -1: not requested yet
        /// <summary>
        /// Offset in metres added to the track altitude for display and passed to the main form;
        /// zero means no correction.
        /// </summary>
        private double m_altcal = 0;                      // it should be zero(default); calculated in this form + other form
        private double m_takeoffLatitude = 0;
        private double m_takeoffLongtude = 0;

        /// <summary>
        /// Both are seconds added to the media position to reach track time; m_dtcal_sub is cleared
        /// whenever the video stops or the takeoff time is recalculated.
        /// </summary>
        private double m_dtcal_main = 0;    // to sync main takeoff time
        private double m_dtcal_sub = 0;     // to sync sub takeoff time

        private String m_VideoFilename = "";
        /// <summary>
        /// Placeholder until setTakeoffTime runs; until then offsets and track times are measured
        /// from this 1900 date.
        /// </summary>
        private DateTime m_takeoffTime = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// A single dialog instance serves every AltCal press and every automatic takeoff-altitude
        /// request.
        /// </summary>
        private frmAltCal m_frmAltCal = new frmAltCal();

        /// <summary>
        /// Raw altitude from the latest tick, read by the automatic calibration on the following
        /// tick.
        /// </summary>
        private double m_currentAlt = 0;

        public frmVideo()
        {
            InitializeComponent();
        }

        //** フォーム事前処理 **//
        private void frmVideo_Load(object sender, EventArgs e)
        {
            // 親フォーム指定の上でないと表示するとエラーのため、ここで処理(発生タイミング的な問題)
            if (null != m_frmMain)
            {
                // できればプロジェクトファイルから本情報は再生したいけれども
                // 今は相対位置からビデオの場所を計算しているので，強引に再生しておく
            }

        }

        //**親フォーム指定**//
        public void setfrmMain(frmMain f)
        {
            // Must run before playback or closing, because the timer, the calibration code and the
            // close handler call the main form through this field without a null check.
            m_frmMain = f;
        }

        //**Playボタン**//
        private void btnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // The play button's image index doubles as the play state: 0 shows the play icon
                // and means stopped or paused, and 1 shows pause while playing.
                if (0 == btnPlay.ImageIndex)
                {
                    playVideo();
                }
                else
                {
                    // Pausing leaves the timer running, so the status bar keeps updating at the
                    // paused position.
                    this.userControl11.Pause();
                    btnPlay.ImageIndex = 0;     //ポーズ時はボタンをPlayにする
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnPlay_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void playVideo()
        {
            try
            {
                this.userControl11.Play();
                btnPlay.ImageIndex = 1;
                this.timer1.Enabled = true;     //罫線タイマーを稼働
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:playVideo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**Stopボタン**//
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                stopVideo();

                // シークバーを戻す
                tBVideo.Value = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnStop_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void stopVideo()
        {
            try
            {
                this.timer1.Enabled = false;
                userControl11.Stop();
                btnPlay.ImageIndex = 0;
                // Stopping discards any shiftPlayTime adjustment, so after a restart the video
                // follows m_dtcal_main alone.
                m_dtcal_sub = 0;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:stopVideo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void openVideoFile(String filename)
        {
            try
            {
                userControl11.setMediaSource(filename);
                m_VideoFilename = filename;
                this.Text = "Video Track - " + Path.GetFileName(m_VideoFilename);

                // The filename has to be stored before this call, since CalTakeoffTime returns
                // early while it is empty; playback and the timer then start at once.
                CalTakeoffTime();
                playVideo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:openVideoFile", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        //**離陸時刻とビデオファイル時刻の差を計算**//
        public void CalTakeoffTime()
        {
            //- ビデオファイルが指定できていなければ終える -//
            try
            {
                if ("" == m_VideoFilename)
                    return;

                // Of creation time and last-write time, the earlier is used. Example: a file time
                // of 10:05:00 with takeoff at 10:00:00 gives m_dtcal_main = 300, so media position
                // 12 s maps to track time 10:05:12.
                DateTime dt_creatt = File.GetCreationTime(m_VideoFilename);
                DateTime dt_update = File.GetLastWriteTime(m_VideoFilename);

                //- どちらか先のほうの時刻を再生時刻とする -//
                DateTime dt = (dt_creatt < dt_update) ? dt_creatt : dt_update;      // 再生時刻

                //- 本再生時刻とビデオファイルが持つ時刻の差を出す
                m_dtcal_main = (dt - m_takeoffTime).TotalSeconds;
                // The sub offset is cleared because shiftPlayTime computed it relative to the old
                // main offset.
                m_dtcal_sub = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:CalTakeoffTime", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**離陸時刻と離陸地点の設定**//
        public void setTakeoffTime(DateTime dt, double lat, double lon)
        {
            try
            {
                //- メイン（正）時刻と中心座標を手に入れる
                // ここからm_altcalが計算される
                m_takeoffTime = dt;
                m_takeoffLatitude = lat;
                m_takeoffLongtude = lon;
                // Recomputing here lets the takeoff time and the video file be set in either
                // order; with no video yet, it only stores the values.
                CalTakeoffTime();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setTakeoffTime", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //** タイマー罫線　１秒刻みの処理 **//
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The bar is rebuilt from the control on every tick, in whole seconds, so it
                // follows playback and seeks made through setPlayPosition.
                setupTrackbar();

                double alt = 0;
                double vel = 0;
                double dir = 0;

                // メイン時刻・動画時刻の合算系のもの
                System.DateTime dtNow = m_takeoffTime.AddSeconds(userControl11.getMediaPosition()
                                                                 + m_dtcal_main
                                                                 + m_dtcal_sub);

                // メインへ情報をリクエストする
                m_frmMain.requestTrackData(dtNow, ref alt, ref vel, ref dir);

                // 情報更新の反映
                setStatusbar(dtNow.AddSeconds(-1.0), alt, vel, dir);
                // Saved after setStatusbar has run, so the automatic calibration there sees the
                // previous tick's altitude.
                m_currentAlt = alt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:timer1_Tick", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setStatusbar(DateTime dt, double alt, double vel, double dir)
        {
            try
            {
                // Whole seconds of track time past takeoff; values between -1 and 1 truncate to 0,
                // which arms the calibration below. Example: position 4.6 s with offset -4.2 gives
                // 0.4, so 0.
                int currSec = (int)(userControl11.getMediaPosition() + m_dtcal_main + m_dtcal_sub);

                // The time shown is one second earlier than the time used for the track request.
                string sTime = dt.ToLocalTime().ToLongTimeString() + " ";
                string sAlt = (alt + m_altcal).ToString("F1") + "m ";
                string sVel = vel.ToString("F1") + "km/h ";
                string sDir = dir.ToString() + "deg ";

                // A negative currSec, before the takeoff point, gives a TimeSpan that prints with
                // a leading minus sign.
                TimeSpan ts = new TimeSpan(0, 0, currSec);
                string sElapsed = ts.ToString();

                this.toolStripStatusLabel1.Text = sTime + sAlt + sVel + sDir + sElapsed;

                // 離陸直後に高度キャリブレーション画面が立ち上がるとイヤなので、動画開始１秒以内で動作
                // 未だ一度も取得に行っていない場合のみ
                if (0 == currSec && -1 == m_target_altitude_value)
                {
                    // 離陸時の高度を指し示す値を受信することを期待
                    if (m_frmAltCal.AutoAltCalEnabled)
                    {
                        // Any returned value other than -1 marks the request as done, so it is not
                        // asked again until AltCal's Ignore resets it.
                        m_target_altitude_value = m_frmAltCal.requestTakeoffAltitude(m_takeoffLatitude, m_takeoffLongtude);
                    }

                    // Only a positive altitude is applied. Example: a site altitude of 800 with a
                    // current track altitude of 750 gives m_altcal = 50.
                    if (0 < m_target_altitude_value)
                    {
                        // 指定高度となるよう高度キャリブレーションをかける
                        m_altcal = m_target_altitude_value - m_currentAlt;
                        m_frmMain.setAltCal(m_altcal);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setStatusbar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //** 時間経過シークバを処理 **//
        private void setupTrackbar()
        {
            try
            {
                // 動画の総時間を取得して，シークバーの最大値に入れる
                this.tBVideo.SetRange(0, (int)userControl11.getMediaDuration());
                this.tBVideo.Value = (int)userControl11.getMediaPosition();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setupTrackbar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**Takeoffボタン**//
        private void btnSetTakeoff_Click(object sender, EventArgs e)
        {
            // Maps the frame now shown to the takeoff time plus any sub offset. Example: pressing
            // at 42.5 s sets -42.5, so that frame's track time becomes takeoff time + 0 +
            // m_dtcal_sub.
            m_dtcal_main = -(userControl11.getMediaPosition());                 // キャリブレーション開始時間は常に０秒地点
        }

        //**AltCalボタン**//
        private void btnAltCal_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal; after OK, Ignore or any other result, m_altcal is sent to
                // the main form, unchanged in the last case.
                DialogResult result = m_frmAltCal.ShowDialog();

                if (DialogResult.OK == result)
                {
                    // The typed value is sent below; the site altitude is stored as the target so
                    // the automatic calibration at the first second does not overwrite it.
                    m_altcal = m_frmAltCal.getAltCalVal();
                    m_target_altitude_value = m_frmAltCal.requestTakeoffAltitude(m_takeoffLatitude, m_takeoffLongtude);
                }
                else if (DialogResult.Ignore == result)
                {
                    // Ignore clears the offset and re-arms automatic calibration for the next time
                    // track time reaches the takeoff second.
                    m_altcal = 0;
                    m_target_altitude_value = -1;
                }

                // メインへ補正値を投げる（GPS高度に対する補正値）
                m_frmMain.setAltCal(m_altcal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnAltCal_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**Playバーの処理**//
        private void tBVideo_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Seeks only when the thumb is within [0, duration); the thumb moves in whole
                // seconds, as set up in setupTrackbar.
                if (0 <= tBVideo.Value && userControl11.getMediaDuration() > tBVideo.Value)
                {
                    userControl11.setMediaPosition(tBVideo.Value);              // シーク機能
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:tBVideo_Scroll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**再生位置を変更**//
        public void setPlayPosition(DateTime dt)
        {
            try
            {
                // This inverts the timer's mapping. Example: dt 10:05:30, takeoff 10:00:00, main
                // 300, sub 0 gives position 30 s; times outside the video are ignored.
                TimeSpan ts = dt - m_takeoffTime;                                // 再生時間を出す
                double playPos = ts.TotalSeconds - m_dtcal_main - m_dtcal_sub;    // 関係する感度時刻の差分を引く
                if (playPos >= 0 && playPos < userControl11.getMediaDuration())     // ビデオの再生範囲内
                {
                    userControl11.setMediaPosition(playPos);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setPlayPosition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**再生時刻をずらす**//
        public void shiftPlayTime(DateTime dt)
        {
            try
            {
                TimeSpan ts = dt - m_takeoffTime;                                // 再生時間を出す
                // Solves the timer's mapping for the sub offset, so the frame now shown maps to
                // dt. Example: position 30 s, main 300 and dt 335 s after takeoff give sub 5.
                m_dtcal_sub = ts.TotalSeconds - m_dtcal_main - userControl11.getMediaPosition();    // 関係する感度時刻の差分を引く
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:setPlayPosition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**File Timeボタン**//
        private void btnUpdateFiletime_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "File time will be modified. To modify file time, video playing will be stopped.\n" +
                                 "Are you sure?";

                DialogResult result = MessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo);

                if (DialogResult.Yes != result)
                {
                    // do nothing
                    return;
                }

                // The new file time is the track time at video position 0 (takeoff time plus both
                // offsets), so reopening reproduces the same sync.
                DateTime updatedTime = m_takeoffTime.AddSeconds(m_dtcal_main + m_dtcal_sub);

                stopVideo();    // equal stop video -> close media in progress ->wait a few seconds and update the file time
                this.userControl11.closeMedia();

                System.Threading.Thread.Sleep(1000);
                // m_takeoffTime holds local time (DateTimeKind.Local), which the Utc setters
                // convert, so CalTakeoffTime's local file times read it back unchanged.
                File.SetCreationTimeUtc(m_VideoFilename, updatedTime);
                File.SetLastWriteTimeUtc(m_VideoFilename, updatedTime);

                // Closing raises FormClosed, which stops playback again and tells the main form
                // the video is gone.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:btnUpdateFiletime_Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**フォームがクローズされた時**//
        private void frmVideo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form is closed, and calls notifyVideoClose on m_frmMain without a
            // check.
            stopVideo();
            m_frmMain.notifyVideoClose();
        }
    }
}
