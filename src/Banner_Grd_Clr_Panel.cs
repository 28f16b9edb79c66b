using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// customized banner gradient colour panel
public class Banner_Grd_Clr_Panel : Panel
{
    LinearGradientBrush banner_brush = null;
    Color Theme_clr_1 = Color.FromArgb(255, 160, 160, 160);
    public Banner_Grd_Clr_Panel()
    {
        // The control does all its own painting in OnPaint, skips the separate background erase
        // and draws through a back buffer to limit flicker.
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        // Both ends use the same colour, so the fill is a flat grey. A new brush is built on every
        // paint and released after the fill; an empty client area, which a brush can't span, is
        // not filled.
        if (this.ClientRectangle.Width > 0 && this.ClientRectangle.Height > 0)
        {
            banner_brush = new LinearGradientBrush(this.ClientRectangle, Theme_clr_1, Theme_clr_1, LinearGradientMode.Horizontal);

            e.Graphics.FillRectangle(banner_brush, this.ClientRectangle);
            banner_brush.Dispose();
        }

        base.OnPaint(e);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // WS_EX_COMPOSITED: the window and its children are painted together off-screen, which
            // cuts flicker in child controls.
            cp.ExStyle |= 0x02000000;
            return cp;
        }
    }
}
