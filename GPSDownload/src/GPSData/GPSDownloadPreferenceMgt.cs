/*
 * Keeps serial-download settings for each GPS manufacturer, keyed by the names GPSManufacture
 * returns. GPSDownloadPreferenceManager holds one GPSDownloadPreference per manufacturer in a
 * fixed array. It exposes overloaded get/set pairs for COM port and baud rate, each routed through
 * idx to find the slot. GPSDataMgr_property is a separate holder whose defaults equal the Garmin
 * entry.
 */
using System;

using PROGRAM_CONSTANT;

namespace GPSData {
    // ==============================================================================
    // GPSマニュファクチャの定義
    // ==============================================================================
    static class GPSManufacture {
        public static string GPS_GARMIN() { return "Garmin"; }
        public static string GPS_GALVETEC() { return "Galvetec"; }
        public static string GPS_SKYTRAQ() { return "SkyTraq"; }
    }


    // ==============================================================================
    // GPSデータマネージャ用プロパティ構造体
    // ==============================================================================
    public class GPSDataMgr_property
    {
        public Int16 commport;
        public int baudrate;
        public int tz_offset;
        public string mapdatum;

        /// <summary>
        /// 32400 is nine hours when counted in seconds, the unit the track data's tz_offset uses.
        /// </summary>
        public GPSDataMgr_property() { commport = 1; baudrate = 115200; tz_offset = 32400; mapdatum = "WGS 84"; }
    }

    // ==============================================================================
    // GPSダウンロードプロパティマネージャ
    // ==============================================================================
    public class GPSDownloadPreferenceManager {
        /// <summary>
        /// Garmin starts on COM port 1 and the other two start on port 4, all at 115200 baud.
        /// </summary>
        GPSDownloadPreference[] m_dlpref = {
            new GPSDownloadPreference(GPSManufacture.GPS_GARMIN(), "COMM", 1, 115200, 32400, "WGS 84"),
            new GPSDownloadPreference(GPSManufacture.GPS_GALVETEC(), "6030", 4, 115200, 32400, "WGS 84"),
            new GPSDownloadPreference(GPSManufacture.GPS_SKYTRAQ(), "FL", 4, 115200, 32400, "WGS 84")
        };
        /// <summary>
        /// Maps a manufacturer name to its slot in m_dlpref, which must stay in the order Garmin,
        /// Galvetec, SkyTraq. An unknown or null name falls back to slot 0, so it reads and
        /// overwrites the Garmin settings.
        /// </summary>
        int idx(string ma) { // massの配列添え字を返す。
            int nn = 0;
            // C# == on strings compares contents, so a name built by another call still matches.
            // The match is case-sensitive, so "skytraq" falls to slot 0.
            if (GPSManufacture.GPS_GARMIN() == ma) nn = 0;
            else if (GPSManufacture.GPS_GALVETEC() == ma) nn = 1;
            else if (GPSManufacture.GPS_SKYTRAQ() == ma) nn = 2;
            else nn = 0;
            return nn;
        }

        public GPSDownloadPreferenceManager() { }

        /// <summary>
        /// Only commport and baudrate have accessors here; modelname, tz_offset and mapdatum are
        /// set once in the array initializer.
        /// </summary>
        public Int16 commport(string ma) { return m_dlpref[idx(ma)].commport; }
        public void commport(string ma, Int16 cp) { m_dlpref[idx(ma)].commport = cp; }
        public int baudrate(string ma) { return m_dlpref[idx(ma)].baudrate; }
        public void baudrate(string ma, int br) { m_dlpref[idx(ma)].baudrate = br; }
    }

    public class GPSDownloadPreference {
        public string manufacture;
        public string modelname;
        public Int16 commport;
        public int baudrate;
        public int tz_offset;
        public string mapdatum;

        public GPSDownloadPreference(){}
        /// <summary>
        /// Argument order is manufacturer, model, port, baud, offset, datum, matching the m_dlpref
        /// entries.
        /// </summary>
        public GPSDownloadPreference(string ma, string mn, Int16 cp, int br, int to, string md){
            manufacture = ma; modelname = mn; commport = cp; baudrate = br; tz_offset = to; mapdatum = md;
        }
    }
}
