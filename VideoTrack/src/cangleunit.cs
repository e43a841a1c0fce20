/*
 * Keeps an angle in decimal degrees and converts it to text, either as degrees^minutes'seconds
 * (toDMS) or as degrees^decimal minutes (toDM). DMS2Deg parses such text back, and the string
 * constructor goes through it, so bad text gives -999.999.
 */
using System;
using System.Text.RegularExpressions;

public class CAngleUnit
{
    public CAngleUnit(double a)
    {
        m_Angle = a;
    }

    public CAngleUnit(string lpBuffer)
    {
        m_Angle = this.DMS2Deg(lpBuffer);
    }

    public double toDegree()
    {
        return m_Angle;
    }
    public string toDMS()
    {
        string strbuf;

        try
        {
            double dbuf = this.fabs(m_Angle);
            int deg = (int)dbuf;
            // The tiny additions push values like 29.99999999 up to the intended whole minute
            // before truncation; 35.5 gives deg 35, min 30.0000001 and sec a few millionths,
            // printed "35^30'00.00".
            double min = (dbuf - deg) * 60.0 + 0.0000001;
            double sec = (min - (int)min) * 60.0 + 0.0000001;
            // The sign is written separately because deg comes from the absolute value; -0.5
            // prints "-0^30'00.00".
            if (0 > m_Angle)
                strbuf = "-" + deg.ToString() + "^" + ((int)min).ToString("D2") + "\'" + sec.ToString("00.00");
            else
                strbuf = deg.ToString() + "^" + ((int)min).ToString("D2") + "\'" + sec.ToString("00.00");
        }
        catch (Exception) { strbuf = "error"; }

        return strbuf;
    }

    public void toDM(ref string lpBuffer)
    {
        try
        {
            double dbuf = this.fabs(m_Angle);
            int deg = (int)dbuf;
            // On an exception lpBuffer keeps what the caller passed in; 35.5 gives "35^30.000".
            double min = (dbuf - deg) * 60.0 + 0.000000001;
            if (0 > m_Angle)
                lpBuffer = "-" + deg.ToString() + "^" + (min).ToString("00.000");
            else
                lpBuffer = deg.ToString() + "^" + (min).ToString("00.000");
        }
        catch (Exception) { }
    }

    // DMS度を10進法度変換
    public double DMS2Deg(string dms)
    {
        double val;

        try
        {
            String[] strbuf = { string.Empty, string.Empty, string.Empty };
            // Each token starts with a digit, '-' or '*', followed by digits and dots, so
            // "-35^30'15.5" yields "-35", "30" and "15.5".
            Regex re = new Regex(@"[\d\-*]\d*\.*\d*");
            // Missing fields count as 0 and tokens past the third are ignored; text with no digits
            // yields 0, not the failure value.
            strbuf[0] = strbuf[1] = strbuf[2] = "0";

            Match m = re.Match(dms);
            int i = 0;
            while (m.Success == true)
            {
                if (i >= strbuf.Length)
                    break;
                strbuf[i] = m.Value;
                m = m.NextMatch();
                i++;
            }

            val = double.Parse(strbuf[0]);
            // Minutes and seconds take the sign of degrees: "-35 30 0" gives -35.5, and "-0 30"
            // gives -0.5 (toDMS writes angles between -1 and 0 so).
            if (0 > val || strbuf[0].StartsWith("-"))
            {
                val -= (double.Parse(strbuf[1]) / 60 + double.Parse(strbuf[2]) / 60 / 60);
            }
            else
            {
                val += (double.Parse(strbuf[1]) / 60 + double.Parse(strbuf[2]) / 60 / 60);
            }
        }
        catch (Exception)
        {
            val = -999.999;
        }
        return val;
    }

    private double fabs(double dbuf) {
        return 0 < dbuf ? dbuf : -dbuf;
    }


    private double m_Angle;
};
