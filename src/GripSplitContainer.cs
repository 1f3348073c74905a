/*
 * Draws a custom grip on the splitter of a SplitContainer. After the base control handles WM_PAINT
 * (0xf), the splitter rectangle is refilled with the back color and short white lines are drawn
 * across its middle. Every resize forces a full repaint, so the grip follows the new center.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


/// <summary>
/// SplitContainer with correct separator
/// </summary>
public sealed class GripSplitContainer : SplitContainer
{
    public GripSplitContainer() : base()
    {
        SetStyle(System.Windows.Forms.ControlStyles.UserPaint //    You are responsible for all the client area painting
            | ControlStyles.AllPaintingInWmPaint //   Ignoring the WM_PAINT to avoid flicker
            | ControlStyles.OptimizedDoubleBuffer, //   Double-buffering
        true);

        DoubleBuffered = true;
    }

    protected override void WndProc(ref Message m)
    {
        // 0xf is WM_PAINT; the base handler runs first so the grip is drawn on top of the normal
        // painting.
        if (m.Msg == 0xf)
        {
            base.WndProc(ref m);
            // The Graphics, brush and pen are created on every paint and disposed after it.
            Graphics gfx = CreateGraphics();
            SolidBrush sb = new SolidBrush(this.BackColor);
            Pen pn = new Pen(Color.FromArgb(255, 255, 255));
            Rectangle rct = SplitterRectangle;

            gfx.FillRectangle(sb, rct);

            if (Orientation == Orientation.Vertical)
            {
                int midY = rct.Y + this.Height / 2;
                // Lines are 2 px apart, starting 2 px in and stopping before the last pixel; a
                // splitter 6 px wide gets lines at x offsets 2 and 4, each 14 px long around the
                // middle.
                for (int x = 2; x < rct.Width - 1; x += 2)
                {
                    int xp = rct.X + x;
                    gfx.DrawLine(pn, xp, midY - 7, xp, midY + 7);
                }
            }
            else
            {
                int midX = rct.X + this.Width / 2;
                for (int y = 2; y < rct.Height - 1; y += 2)
                {
                    int yp = rct.Y + y;
                    gfx.DrawLine(pn, midX - 7, yp, midX + 7, yp);
                }
            }

            gfx.Flush(System.Drawing.Drawing2D.FlushIntention.Flush);
            pn.Dispose();
            sb.Dispose();
            gfx.Dispose();
        }
        else
            base.WndProc(ref m);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        this.Refresh();
    }
}
