/*
 * Decides whether a path is of a given FileKind. Project, Garmap and IGC kinds are matched by
 * extension alone, and video by any of three extensions. Map files need a .dat extension plus a
 * first line reading exactly "Garmap CE" in Shift_JIS. Every extension test ignores case.
 */
using System;
using System.Text;
using System.IO;

public class CFilenameMgr
{
    public enum FileKind
    {
        PROJECTFILE,
        GARMAPFILE,
        IGCFILE,
        MAPFILE,
        VIDEOFILE,
    };
    /// <summary>
    /// Indexed by (int)FileKind, so the order must follow the enum; the last two entries are never
    /// read, since map and video kinds take their own branches.
    /// </summary>
    private string[] m_fileext = { ".vtp", ".gm2", ".igc", ".dat", "" };

    private string[] m_videoext = { ".mp4", ".avi", ".wmv" };

    public CFilenameMgr()
    {
    }

    private bool JudgeFileExtension(string filename, string ext)
    {
        // GetExtension keeps the dot, so "clip.MP4" yields ".MP4", which equals ".mp4" when case
        // is ignored.
        return string.Compare(
                Path.GetExtension(filename), ext, true) == 0 ? true : false;
    }

    /*
     * マップインフォメーションファイルの判別を行う
     */
    private bool isMapinfo(string filename)
    {
        bool fMapinfo = true;

        // The extension is checked first, so the file is opened only for .dat paths.
        if (!JudgeFileExtension(filename, ".dat"))
            fMapinfo = false;

        if (fMapinfo == true)
        {
            string strbuf = "";
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (StreamReader sr = new StreamReader(filename, enc))
                {
                    strbuf = sr.ReadLine();
                }
            }
            catch (Exception)
            {

            }
            // An unreadable file leaves the empty string, and an empty file gives null; both fail
            // the check.
            if (strbuf == null || strbuf.CompareTo("Garmap CE") != 0)
                fMapinfo = false;
        }
        return fMapinfo;
    }

    /*
     * 動画ファイルの判別を行う
     */
    private bool isVideoFile(string filename)
    {
        bool fvideofile = false;

        foreach (string curext in m_videoext)
        {
            if (JudgeFileExtension(filename, curext))
            {
                fvideofile = true;
                break;
            }
        }

        return fvideofile;
    }

    public bool JudgeFiletype(
        string filename,
        FileKind fk)
    {
        bool fjudge = false;
        String ext = "";

        if (fk == FileKind.VIDEOFILE)
        {
            fjudge = isVideoFile(filename);
        }
        else if (fk == FileKind.MAPFILE)
        {
            fjudge = isMapinfo(filename);
        }
        else
        {
            ext = m_fileext[(int)fk];
            fjudge = JudgeFileExtension(filename, ext);
        }
        return fjudge;
    }
};
