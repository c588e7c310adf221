/*
 * Builds a fixed-size dialog that stacks four light-blue labels and one button in a single column,
 * then sizes the form to fit them. Every control is placed from a running Y offset: each one
 * starts at the current Y, and Y then grows by that control's height plus a gap. The label texts
 * come from CL.Get and from the cVer fields. The button's click handler is the form's only
 * behaviour, and it closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace torvaDex
{
    //=============================================================
    public class CHelp : Form
    //=============================================================
    {
        Label lblPrNev;
        Label lblVerzio;
        Label lblCim;
        Label lblId;
        Button btnRendben;

        public CHelp()
        {
        int border;
        int staticSpace;
        int sxDialog;
        int sxButton;
        int syButton;
        int Y;
        int H;
        int X;

            // The outer margin (border) is used on the left, the top and twice at the bottom. The
            // gap (staticSpace) separates consecutive controls.
            border = 24;
            staticSpace = 10;

            sxButton = 100;
            syButton = 24;

            H = 16;
            sxDialog = 360;

            X = border;
            Y = border;

            lblPrNev = new Label();
            lblPrNev.BackColor = Color.LightBlue;
            lblPrNev.ForeColor = Color.Black;
            lblPrNev.Parent = this;
            lblPrNev.Left = X;
            lblPrNev.Top = Y;
            lblPrNev.Width = sxDialog;
            lblPrNev.Height = H;
            lblPrNev.TextAlign = ContentAlignment.MiddleCenter;
            lblPrNev.TabIndex = 0;
            lblPrNev.Text = CL.Get("0026");
            // Y advances past this label plus the gap, so the next control starts 26 pixels lower,
            // from 24 to 50.
            Y += H + staticSpace;

            lblVerzio = new Label();
            lblVerzio.BackColor = Color.LightBlue;
            lblVerzio.ForeColor = Color.Black;
            lblVerzio.Parent = this;
            lblVerzio.Left = X;
            lblVerzio.Top = Y;
            lblVerzio.Width = sxDialog;
            lblVerzio.Height = H;
            lblVerzio.TextAlign = ContentAlignment.MiddleCenter;
            lblVerzio.TabIndex = 1;
            // Each version part is cast to int before concatenation, so the label shows plain
            // numbers joined by dots, for example "…: 1.2.3".
            lblVerzio.Text = CL.Get("0012") + ": " + (int)cVer.Major + "." + (int)cVer.Minor + "." + (int)cVer.Revisio;
            Y += H + staticSpace;

            lblCim = new Label();
            lblCim.BackColor = Color.LightBlue;
            lblCim.ForeColor = Color.Black;
            lblCim.Parent = this;
            lblCim.Left = X;
            lblCim.Top = Y;
            lblCim.Width = sxDialog;
            // The label is twice the usual height because its text holds two lines joined by CRLF.
            lblCim.Height = 2 * H;
            lblCim.TextAlign = ContentAlignment.MiddleCenter;
            lblCim.TabIndex = 2;
            lblCim.Text = CL.Get("0022") + "\r\n" + CL.Get("0023");
            // The offset must also advance by 2 * H, or the next label would overlap this taller
            // one.
            Y += 2 * H + staticSpace;

            lblId = new Label();
            lblId.BackColor = Color.LightBlue;
            lblId.ForeColor = Color.Blue;
            lblId.Parent = this;
            lblId.Left = X;
            lblId.Top = Y;
            lblId.Width = sxDialog;
            lblId.Height = H;
            lblId.TextAlign = ContentAlignment.MiddleCenter;
            lblId.TabIndex = 3;
            lblId.Text = CL.Get("2644") + " **********";
            Y += H + staticSpace;

            btnRendben = new Button();
            btnRendben.ImeMode = ImeMode.NoControl;
            btnRendben.Parent = this;
            // Centres the button across the full form width: (360 + 48 - 100) / 2 = 154.
            btnRendben.Left = (sxDialog + 2 * border - sxButton) / 2;
            btnRendben.Top = Y;
            btnRendben.Width = sxButton;
            btnRendben.Height = syButton;
            btnRendben.Click += new EventHandler(this.btnRendben_Click);
            btnRendben.TabIndex = 4;
            btnRendben.Text = CL.Get("0062");
            // Advances Y past the button plus two margins. Traced from 24, Y becomes 50, 76, 118,
            // 144 and finally 216, which becomes the form height.
            Y += syButton + border + border;

            Text = CL.Get("0862");
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            BackColor = Color.LightBlue;
            ForeColor = Color.Black;
            // The width includes the left and right margins around the 360-pixel column: 408 in
            // total.
            Width = sxDialog + 2 * border;
            Height = Y;
        }
        private void btnRendben_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
