using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

public class CFlyingGlider
{
    private const int numPoints = 46;
    private int[,] glider_shape = new int[numPoints, 2];

    public CFlyingGlider()
    {
    }

    public void setup_glider_shape()
    {
        int[,] points = { 
        {15,3}      //node   1
        ,{15,9}     //node   2
        ,{4,9}      //node   3
        ,{3,10}     //node   4
        ,{15,10}    //node   5
        ,{15,11}    //node   6
        ,{3,11}     //node   7
        ,{3,12}     //node   8
        ,{15,12}    //node   9
        ,{15,13}    //node  10
        ,{3,13}     //node  11
        ,{4,14}     //node  12
        ,{15,14}    //node  13
        ,{15,23}    //node  14
        ,{12,23}    //node  15
        ,{12,24}    //node  16
        ,{15,24}    //node  17
        ,{15,25}    //node  18
        ,{12,25}    //node  19
        ,{12,26}    //node  20
        ,{15,26}    //node  21
        ,{15,28}    //node  22
        ,{17,28}    //node  23
        ,{17,26}    //node  24
        ,{20,26}    //node  25
        ,{20,25}    //node  26
        ,{17,25}    //node  27
        ,{17,24}    //node  28
        ,{20,24}    //node  29
        ,{20,23}    //node  30
        ,{17,23}    //node  31
        ,{17,14}    //node  32
        ,{28,14}    //node  33
        ,{29,13}    //node  34
        ,{17,13}    //node  35
        ,{17,12}    //node  36
        ,{29,12}    //node  37
        ,{29,11}    //node  38
        ,{17,11}    //node  39
        ,{17,10}    //node  40
        ,{29,10}    //node  41
        ,{28,9}     //node  42
        ,{17,9}     //node  43	
        ,{17,3}     //node  44
        ,{16,3}     //node  45
        ,{16,28}    //node  46
        };
        glider_shape = points;
    }

    /// <summary>
    /// Rotates every shape node about (16,16) by deg degrees and writes into dst, which must hold
    /// at least numPoints rows. Adding 0.5 before the int cast rounds positive results to nearest;
    /// for deg 90, node (15,3) maps to (29,15).
    /// </summary>
    private void rotate(int[,] src, int[,] dst, int deg)
    {
        // 6.283185308 is 2*pi, so 360 degrees gives one full turn.
        double rad = 6.283185308 * deg / 360.0;
        double r2d = Math.Sin(rad);
        double c2d = Math.Cos(rad);
        int cx = 16;
        int cy = 16;

        for (int i = 0; i < numPoints; i++)
        {
            // x = (xt * cosL - yt * sinL) + cx
            // y = xt * sinL + yt * cosL + cy
            // xtをsrcのx - cxとし，cosLをc2d, sinLをr2dに置き換える
            double bufa = ((src[i, 0] - cx) * c2d) - ((src[i, 1] - cy) * r2d) + cx + 0.5;
            int nx = (int)bufa;
            int ny = (int)((src[i, 0] - cx) * r2d + (src[i, 1] - cy) * c2d + cy + 0.5);
            dst[i, 0] = nx;
            dst[i, 1] = ny;
        }
    }

    /// <summary>
    /// The shape sits in a 32x32 box centred on (16,16), so subtracting 16 puts the glider's centre
    /// at (x, y). setup_glider_shape must run first, or every node is (0,0) and the outline
    /// collapses to a point.
    /// </summary>
    public void draw_glider(PaintEventArgs e, Int32 x, int y, int degree, Color color)
    {
        int[,] rot = new int[numPoints, 2];

        rotate(glider_shape, rot, degree);
        // Create an array to hold the polygon points.
        Point[] points = new Point[numPoints];

        // Set the rotated points at the given position
        for (int i = 0; i < numPoints; i++)
        {
            points[i] = new Point(rot[i, 0] + x - 16, rot[i, 1] + y - 16);
        }

        // Create a GraphicsPath from the points.
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        // AddLines joins the nodes in order as one open figure; the closing edge from node 46 back
        // to node 1 is not added.
        path.StartFigure();
        path.AddLines(points);

        // Draw the glider outline.
        using (Pen pen = new Pen(color)) e.Graphics.DrawPath(pen, path);
        path.Dispose();
    }

    /// <summary>
    /// Invalidates a 33x33 square centred on (x, y), one pixel wider than the shape box, so the old
    /// glider is repainted away before the next draw.
    /// </summary>
    public void draw_glider_invalidate(Panel sender, Int32 x, int y)
    {
        Rectangle inval;
        inval = new Rectangle(x - 16, y - 16, 33, 33);
        sender.Invalidate(inval);
    }

}
