/*
 * Stores a horizontal data range, an altitude range and a view size in pixels, and maps values
 * between data units and pixel positions in both directions. The setters only store numbers, and
 * every conversion reads the current fields, so ranges and view size should be set before
 * converting. The vertical mapping is flipped so that higher altitudes land on smaller pixel rows,
 * with the top of the view at the altitude maximum.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class CAltPlotData
{
    /// <summary>
    /// Default ranges are 0 to 9999 horizontally and 0 to 2000 for altitude, on a 100 by 100 pixel
    /// view.
    /// </summary>
    private double m_xmax = 9999;
    private double m_ymax = 2000;
    private int m_scr_width = 100;
    private int m_scr_height = 100;
    private double m_xmin = 0;
    private double m_ymin = 0;
    public
    CAltPlotData()
    {
    }
    public void SetViewSize(int w, int h)
    {
        try
        {
            m_scr_width = w;
            m_scr_height = h;
        }
        catch (Exception)
        {
            m_scr_width = m_scr_height = 100; ;
        }
    }

    public void GetViewSize(ref int w, ref int h)
    {
        try
        {
            w = m_scr_width;
            h = m_scr_height;
        }
        catch (Exception)
        {
            w = h = 100;
        }
    }

    public void SetXScale(double xmin, double xmax)
    {
        try
        {
            m_xmin = xmin;
            m_xmax = xmax;
        }
        catch (Exception)
        {
            m_xmin = 0;
            m_xmax = 9999;
        }
    }

    public void GetXScale(ref double xmin, ref double xmax)
    {
        try
        {
            xmin = m_xmin;
            xmax = m_xmax;
        }
        catch (Exception)
        {
            xmin = xmax = 0;
        }
    }

    public void SetAltScale(double ymin, double ymax)
    {
        try
        {
            m_ymin = ymin;
            m_ymax = ymax;
        }
        catch (Exception)
        {
            m_ymin = 0;
            m_ymax = 2000;
        }
    }

    public void GetAltScale(ref double ymin, ref double ymax)
    {
        try
        {
            ymin = m_ymin;
            ymax = m_ymax;
        }
        catch (Exception)
        {
            ymin = ymax = 0;
        }
    }


    public int X_to_Pixel(double x)
    {

        int pix = 0;

        try
        {
            // The result is the fraction of the range times the width, truncated toward zero by
            // the cast; with 0 to 9999 and width 100, x = 5000 gives 5000 / 9999 * 100 = 50.005,
            // so the pixel is 50.
            double xx = (x - m_xmin);
            double xlen = (m_xmax - m_xmin);
            pix = (int)((xx / xlen) * m_scr_width);
        }
        catch (Exception)
        {
            pix = 0;
        }

        return pix;

    }

    public double Pixel_to_X(int px)
    {

        double x = 0;

        try
        {
            double xlen = (m_xmax - m_xmin);
            // This is the inverse of X_to_Pixel without truncation; with 0 to 9999 and width 100,
            // pixel 50 gives 99.99 * 50 = 4999.5.
            x = (xlen / m_scr_width) * px + m_xmin;
        }
        catch (Exception)
        {
            x = 0;
        }

        return x;


    }

    public int Y_to_Pixel(double y)
    {

        int pixel = 0;

        try
        {
            // The fraction is subtracted from 1 so that the maximum altitude maps to row 0. With 0
            // to 2000 and height 100, y = 500 gives (1 - 0.25) * 100 = 75.
            pixel = (int)((1.0 - (y - m_ymin) / (m_ymax - m_ymin)) * m_scr_height);
        }
        catch (Exception)
        {
            pixel = 0;
        }

        return pixel;

    }

    public double Pixel_to_Y(int py)
    {
        try
        {
            // This is the inverse of Y_to_Pixel; pixel 75 on a 100 pixel view gives 2000 - 0.75 *
            // 2000 = 500.
            return m_ymax - ((double)py / m_scr_height) * (m_ymax - m_ymin);
        }
        catch (Exception)
        {
            return 2000;
        }
    }

}
