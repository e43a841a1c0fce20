/*
 * Decides whether a file path belongs to one of the FileKind types, mostly by comparing its
 * extension without regard to case. JudgeFiletype is the public entry and picks one of three
 * checks. Video files may match any of several extensions. Map files also need their first line to
 * match a marker. Every other kind is compared with the m_fileext entry at the enum's index.
 */
using System;
using System.IO;
using System.Text;

public class CFilenameMgr {
    public enum FileKind { GARMAPFILE = 0, IGCFILE, KMLFILE, MAPFILE, VIDEOFILE};
    /// <summary>
    /// Indexed by (int)FileKind, so entries must stay in enum order; the VIDEOFILE slot is empty
    /// because that kind is checked against m_videoext instead.
    /// </summary>
    string[] m_fileext = { ".gm2", ".igc", ".kml", ".dat", "" };
    string[] m_videoext = { ".mp4", ".avi", ".wmv" };

    public CFilenameMgr() { ; }

    bool JudgeFileExtension(string filename, string ext) {
        // Path.GetExtension keeps the leading dot, so "track.IGC" yields ".IGC", which equals
        // ".igc" when case is ignored.
        return (0 == String.Compare(Path.GetExtension(filename), ext, true)) ? true : false;
    }

    // Filenameがそのような構造であるかどうかを判断する。
    bool isMapinfo(string filename) {
        bool bb = true;
        if (false == JudgeFileExtension(filename, ".dat")) {// 拡張子の判定
            bb = false;
        }
        if (true == bb) {
            string ss = "";
            try {
                using (StreamReader sr = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS"))) {
                    ss = sr.ReadLine();
                }
            } catch (System.Exception ) { }
            // An empty file makes ReadLine return null, and a read failure leaves ss as "", so
            // both cases end as not-a-map.
            if (null == ss || 0 != ss.CompareTo("Garmap CE")) bb = false;
        }
        return bb;
    }

    bool isVideoFile(string filename) {
        bool bb = false;
        foreach (string dp in m_videoext) {
            if (true == JudgeFileExtension(filename, dp)) { bb = true; break; }
        }
        return bb;
    }

    /// <summary>
    /// ファイルのタイプを判定する。
    /// IN  string filename: 判定するファイル名
    /// IN  FileKind: どのタイプで比較するか
    /// </summary>
    public bool JudgeFiletype(string filename, FileKind fk) {
        bool bb = false;
        if (fk == FileKind.VIDEOFILE) { // ビデオ時で，これ以外はエラー
            bb = isVideoFile(filename);
        } else if (fk == FileKind.MAPFILE) {// 地図ファイルだとさらに判定する
            bb = isMapinfo(filename);
        } else {
            // A value cast outside the enum's range would index past m_fileext and throw.
            bb = JudgeFileExtension(filename, m_fileext[(int)fk]);
        }
        return bb;
    }
}
