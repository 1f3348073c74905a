/*
 * A dark, 80% opaque, topmost window that draws a framed version line. It hides itself on click,
 * mouse down, key press, loss of focus and during Load. Each paint resizes the form to fit the
 * text and recenters it in its screen's working area.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


/// <summary>Transparent window.</summary>
public sealed class SplashForm : Form
{
    public SplashForm()
    {
        this.ControlBox = false;
        this.Text = string.Empty;
        this.BackColor = Color.FromArgb(0, 0, 0);
        this.ShowInTaskbar = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Opacity = 0.8f;
        this.TopMost = true;
        // Reading Handle makes the window handle get created here in the constructor.
        this.Handle.Equals(null);
    }

    protected override void OnClick(System.EventArgs e)
    {
        base.OnClick(e);
        this.Hide();
    }

    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
        base.OnKeyDown(e);
        this.Hide();
    }

    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseDown(e);
        this.Hide();
    }

    protected override void OnLoad(System.EventArgs e)
    {
        base.OnLoad(e);
        this.Hide();
    }

    protected override void OnVisibleChanged(System.EventArgs e)
    {
        Rectangle rw = Screen.GetWorkingArea(this);
        // Only the location is applied, so the 7 by 7 size is ignored; a 300 by 100 form in a 1920
        // by 1040 working area at 0,0 lands at 810,470.
        this.SetBounds(rw.X + (rw.Width - this.Bounds.Width) / 2, rw.Y + (rw.Height - this.Bounds.Height) / 2, 7, 7, BoundsSpecified.Location);
        base.OnVisibleChanged(e);
    }

    protected override void OnDeactivate(System.EventArgs e)
    {
        base.OnDeactivate(e);
        this.Hide();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics nGraph = e.Graphics;
        Font nFont = new Font("Courier New", 8);
        SolidBrush nSolidBrush = new SolidBrush(Color.Yellow);

        string version = "011 lines" + this.ProductVersion + " (unregistered)";
        SizeF msf = nGraph.MeasureString(version, nFont);
        // The form is 110 px wider and 70 px taller than the measured text, leaving a margin
        // around it.
        Size nSize = new Size((int)msf.Width + 110, (int)msf.Height + 70);
        this.Size = nSize;
        this.OnVisibleChanged(null);

        Rectangle rectangle = this.DisplayRectangle;
        Pen pn = new Pen(Color.FromArgb(50, 50, 50));
        // One dark line on every second row over the full height: a 90 px tall area gets 45 lines
        // at y 0, 2 up to 88.
        for (int i = 0; i < rectangle.Height / 2; i++)
        {
            nGraph.DrawLine(pn, rectangle.Left, i * 2, rectangle.Right, i * 2);
        }

        PointF pt = new PointF((rectangle.Width - msf.Width) / 2, (rectangle.Height - msf.Height) / 2);
        nGraph.DrawString(version, nFont, nSolidBrush, pt);

        // The frame is inset 3 px on every side of the client area.
        rectangle.X += 3;
        rectangle.Y += 3;
        rectangle.Width -= 6;
        rectangle.Height -= 6;
        Pen rn = new Pen(Color.Yellow);
        nGraph.DrawRectangle(rn, rectangle);
        rn.Dispose();
        pn.Dispose();
        nSolidBrush.Dispose();
        nFont.Dispose();

        base.OnPaint(e);
    }
}
