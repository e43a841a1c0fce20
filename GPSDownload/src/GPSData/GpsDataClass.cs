/*
 * Stores track logs from a GPS receiver in three levels held in memory. GpsDataClass_Track keeps
 * file-level fields and one GpsDataClass_TrackHeader per track. Each header owns its segment
 * ranges and its GpsDataClass_TrackData points. Sizes come before contents: setTrackCount builds
 * the headers, then setSegmentCount and setDataCount allocate each track's arrays for the indexed
 * setters to fill. Calling a count setter again discards everything stored below that level.
 * CGPSData forwards only the file-level fields and the track count.
 */
using System;
using System.Drawing;// Bitmapが含まれているらしい
using System.Windows.Forms;// Applicationが含まれているらしい

using PROGRAM_CONSTANT;

namespace GPSData
{
    // ==============================================================================
    // GPS依存部をミドルウェア化
    // ==============================================================================

    /// <summary>
    /// GpsDataClass Trackのデータ格納構造
    /// </summary>
    public class GpsDataClass_TrackData
    {
        public double Latitude;		/* Latitude (north positive) format: 34.7934157 = N34° 47.604943′ (34° 17′ 36.59668″) WGS84 */
        public double Longitude;		/* Longitude (east positive) format: -135.4493159  = E135° 26.958954′ (135° 26′ 57.53724″) */
        public double Altitude;		/* WGS 84 altitude. unit: meter */
        public int time_utc;		/* time_utc format: 50535 = 14:2:15 (計算 14*60*60 + 2*60 + 15)  */
        public int SegmentNo;
        public int Direction;
        public double Distance;
        public int[] spare = new int[2];	/* padding for next data */

        /// <summary>
        /// The constructor is internal, so only this assembly (the header's setDataCount) creates
        /// entries for the header's trackData array.
        /// </summary>
        internal GpsDataClass_TrackData() { Latitude = Longitude = Altitude = 0.0; time_utc = Direction = SegmentNo = 0; Distance = 0.0; spare[0] = spare[1] = 0; }
        public void setLatitude(double dd) { Latitude = dd; }
        public double getLatitude() { return Latitude; }
        public void setLongitude(double dd) { Longitude = dd; }
        public double getLongitude() { return Longitude; }
        public void setAltitude(double dd) { Altitude = dd; }
        public double getAltitude() { return Altitude; }
        public void setTime_utc(int ii) { time_utc = ii; }
        public int getTime_utc() { return time_utc; }
        public void setSegmentNo(int ii) { SegmentNo = ii; }
        public int getSegmentNo() { return SegmentNo; }
        public void setDirection(int ii) { Direction = ii; }
        public int getDirection() { return Direction; }
        public void setTrackData(double lat, double lon, double alt, int utc) { Latitude = lat; Longitude = lon; Altitude = alt; time_utc = utc; }
        /// <summary>
        /// Overwrites all four caller variables with this point's values.
        /// </summary>
        public void getTrackData(ref double lat, ref double lon, ref double alt, ref int utc) { lat = Latitude; lon = Longitude; alt = Altitude; utc = time_utc; }
    }

    /// <summary>
    /// GpsDataClass_Track TrackHeaderのデータ格納構造
    /// </summary>
    class GpsDataClass_TrackHeader
    {
        private string name;
        int DataCount;	            /* number of track data for each track header */
        int SegmentCount;		    /* number of segment count for each track segment */
        int[][] segInfo;		    /* from-to info for each segment */
        GpsDataClass_TrackData[] trackData;		    /* data array for each track.  type is "T_GPSDataForTrack" _TrackData構造体 */

        /// <summary>
        /// Until the count setters run, the arrays are null, but the zero counts make every indexed
        /// getter and setter return early instead of dereferencing them.
        /// </summary>
        internal GpsDataClass_TrackHeader() { name =""; DataCount = SegmentCount = 0; segInfo = null; trackData = null; }
        public void setName(string ss) { this.name = ss; }
        public string getName() { return this.name; }
        public void setSegmentCount(int ii) {
            // Each segment starts as the range 0..0 until setSegmentInfo fills it.
            SegmentCount = ii; segInfo = new int[ii][];
            for (int ff = 0; ff < ii; ff++) {
                segInfo[ff] = new int[2]; segInfo[ff][0] = segInfo[ff][1] = 0;
            }
        }
        public int getSegmentCount() { return SegmentCount; }
        public void setSegmentInfo(int sgno, int from, int to) {
            // An out-of-range segment number is ignored silently, with no error returned.
            if ((0 > sgno) || (SegmentCount <= sgno)) return;
            segInfo[sgno][0] = from; segInfo[sgno][1] = to;
        }
        public void getSegmentInfo(int sgno, ref int from, ref int to) {
            // On an out-of-range segment the caller's from and to keep whatever values they held.
            if ((0 > sgno) || (SegmentCount <= sgno)) return;
            from = segInfo[sgno][0]; to = segInfo[sgno][1];
        }
        public int getSegmentDataCount(int sgno) {
            if ((0 > sgno) || (SegmentCount <= sgno)) return 0;
            // Both ends are inclusive: from 10 to 24 gives 15 points, and an unset 0..0 segment
            // gives 1.
            return segInfo[sgno][1] - segInfo[sgno][0] + 1;
        }
        /// <summary>
        /// Allocates a new array of zeroed points and throws away any earlier points.
        /// </summary>
        public void setDataCount(int ii) { DataCount = ii; trackData = new GpsDataClass_TrackData[ii];
            for (int ff = 0; ff < ii; ff++) trackData[ff] = new GpsDataClass_TrackData();
        }
        public int getDataCount() { return DataCount; }
        public bool setTrackData(int dno, double lat, double lon, double alt, int utc) {
            // Reports an out-of-range index as false rather than throwing; getTrackData does the
            // same.
            if ((0 > dno) || (DataCount <= dno)) return false;
            trackData[dno].setTrackData(lat, lon, alt, utc);
            return true;
        }
        public bool getTrackData(int dno, ref double lat, ref double lon, ref double alt, ref int utc) {
            if ((0 > dno) || (DataCount <= dno)) return false;
            trackData[dno].getTrackData(ref lat, ref lon, ref alt, ref utc);
            return true;
        }
    }

    /// <summary>
    /// GpsDataClass_Track GPSから取り出したトラックログを扱うクラス
    /// 複数トラック
    /// </summary>
    class GpsDataClass_Track
    {
        private string progname;	/* "COMM" *//* アプリ名 */
        private int version;	/* (int) Version * 100 */
        private int tz_offset;	/* GMTとローカルとの時差の秒を入れるべし in Second */
        private int track_count;	/* track_header_sizeまで格納する */
        GpsDataClass_TrackHeader[] m_trackheader;

        /// <summary>
        /// m_trackheader stays null until setTrackCount, so any per-track call before it throws
        /// NullReferenceException.
        /// </summary>
        public GpsDataClass_Track() { progname = ""; version = tz_offset = track_count = 0; m_trackheader = null; }
        public void setProgname(string ss) { this.progname = ss; }
        public string getProgname() { return this.progname; }
        public void setVersion(int ver) { this.version = ver; }
        public int getVersion() { return this.version; }
        public void setTZoffset(int ii) { this.tz_offset = ii; }
        public int getTZoffset() { return this.tz_offset; }
        public void setTrackCount(int ii) { 
            this.track_count = ii;
            // Every track starts with an empty header, ready for the per-track methods below.
            m_trackheader = new GpsDataClass_TrackHeader[ii];
            for (int ff = 0; ff < ii; ff++) m_trackheader[ff] = new GpsDataClass_TrackHeader();
        }
        public int getTrackCount() { return this.track_count; }
        /// <summary>
        /// tno is not range-checked here, so a bad track index throws IndexOutOfRangeException from
        /// the array access.
        /// </summary>
        public void setName(int tno, string ss) { m_trackheader[tno].setName(ss); }
        public string getName(int tno) { return m_trackheader[tno].getName(); }
        public void setSegmentCount(int tno, int sgcount) { m_trackheader[tno].setSegmentCount(sgcount); }
        public int getSegmentCount(int tno) { return m_trackheader[tno].getSegmentCount(); }
        public void setSegmentInfo(int tno, int sgno, int from, int to) { m_trackheader[tno].setSegmentInfo(sgno, from, to); }
        public void getSegmentInfo(int tno, int sgno, ref int from, ref int to) { m_trackheader[tno].getSegmentInfo(sgno, ref from, ref to); }
        public int getSegmentDataCount(int tno, int sgno) { return m_trackheader[tno].getSegmentDataCount(sgno); }
        public void setDataCount(int tno, int datacount) { m_trackheader[tno].setDataCount(datacount); }
        public int getDataCount(int tno) { return m_trackheader[tno].getDataCount(); }
        public bool setTrackData(int tno, int dno, double lat, double lon, double alt, int utc) {
            return m_trackheader[tno].setTrackData(dno, lat, lon, alt, utc);
        }
        public bool getTrackData(int tno, int dno, ref double lat, ref double lon, ref double alt, ref int utc) {
            return m_trackheader[tno].getTrackData(dno, ref lat, ref lon, ref alt, ref utc);
        }
    }

    /// <summary>
    /// GPSから取り出したトラックログを扱うクラス
    /// 複数トラック
    /// </summary>
    public class CGPSData
    {
        /// <summary>
        /// CGPSData reaches the track data only through this object, which its constructor creates.
        /// </summary>
        GpsDataClass_Track m_track;

        public CGPSData() { m_track = new GpsDataClass_Track(); }

        public void setProgname(string ss) { m_track.setProgname(ss); }
        public string getProgname() { return m_track.getProgname(); }
        public void setVersion(int ver) { m_track.setVersion(ver); }
        public int getVersion() { return m_track.getVersion(); }
        public void setTZoffset(int ii) { m_track.setTZoffset(ii); }
        public int getTZoffset() { return m_track.getTZoffset(); }
        public void setTrackCount(int ii) { m_track.setTrackCount(ii); }
        public int getTrackCount() { return m_track.getTrackCount(); }
    }
}
