/*
 * Runs the main form's menu commands from one handler that compares the sender with each menu item
 * and executes the matching block. File commands load, import, close or save the timetable through
 * CFile06 and CFile02, then rebuild the shared state held in CAkt and redraw the grids and text
 * boxes. Editing commands read the selected element with KiTanElemGet, change it through COra,
 * CTan, CTilt or CTanKezi, and then redraw the affected grids. Most editing blocks also set
 * CAkt.menteni to mark the data as changed. Results that come back as text are written to the top
 * of the log box.
 */
using System;
using System.Windows.Forms;

namespace torvaDex
{
   public partial class FormVez : Form
    {
        #region Eseménykezelő eljárások
        /// <summary>
        /// The tests are separate if statements, not else-if, so the checks after a matching block
        /// still run. A block that returns early skips all the remaining checks.
        /// </summary>
        private void Menu_Click(Object obj, EventArgs e)
        {
            if (obj == this.mnuUj)
            {
                // After the new file is created, the grids are redrawn and the text fields cleared
                // before the title is rebuilt. Tab 3 is then selected and the name box gets the
                // focus.
                CFile06.FileUj();
                this.KiirGridMind();
                TextMindClear();
                TextEgyebClear();
                this.Text = CStr.OrarendFejlec();
                tabDralaria.SelectedIndex = 3;
                this.txtNev.Focus();
            }
            if (obj == this.mnuMegnyitas)
            {
                CFile06.FileMegnyitas06();
                // Order matters: the loaded data is processed by CAkt.AllomanyAkt before
                // KiirGridMind draws it. Location, parameters and the text fields are set up only
                // after the grids exist.
                CAkt.AllomanyAkt();
                this.KiirGridMind();
                LocationGet();
                LocationSet();
                CAkt.ParamInit();
                TextHuMindElhInit();
                TextMindClear();
                TextEgyebClear();
                ControlMindSet();
                tabDralaria.SelectedIndex = 0;
                // The indexer needs each grid to have at least two rows and two columns after
                // KiirGridMind. Otherwise DataGridView throws ArgumentOutOfRangeException.
                this.dgvRNev.CurrentCell = this.dgvRNev[1, 1];
                this.dgvRTan.CurrentCell = this.dgvRTan[1, 1];
                // The log and the note held in CAkt are shown only after an open. The import
                // blocks below leave these boxes as they were.
                this.txtNaplo.Text = CAkt.naplo;
                this.txtJegyzet.Text = CAkt.jegyzet;
                this.Text = CStr.OrarendFejlec();
            }
            if (obj == this.mnuImport02)
            {
                // Runs the same refresh sequence as opening. It does not change the tab, the
                // current cells, the log or the note.
                CFile02.FileMegnyitas02();
                CAkt.AllomanyAkt();
                this.KiirGridMind();
                LocationGet();
                LocationSet();
                CAkt.ParamInit();
                TextHuMindElhInit();
                TextMindClear();
                TextEgyebClear();
                ControlMindSet();
                this.Text = CStr.OrarendFejlec();
            }
            if (obj == this.mnuImportIskola)
            {
                // Runs the same sequence as the import above but loads through
                // FileMegnyitasIskola.
                CFile02.FileMegnyitasIskola();
                CAkt.AllomanyAkt();
                this.KiirGridMind();
                LocationGet();
                LocationSet();
                CAkt.ParamInit();
                TextHuMindElhInit();
                TextMindClear();
                TextEgyebClear();
                ControlMindSet();
                this.Text = CStr.OrarendFejlec();
            }
            if (obj == this.mnuBezaras)
            {
                // The state is reset only when FileBezaras returns true. When it returns false,
                // the form stays exactly as it was.
                if (CFile06.FileBezaras() == true)
                {
                    CAkt.AllomanyAkt();
                    this.KiirGridMind();
                    CAkt.ParamInit();
                    TextHuMindElhInit();
                    TextMindClear();
                    TextEgyebClear();
                    // Clears the log box, which the open block fills from CAkt.naplo.
                    txtNaplo.Text = "";
                    ControlMindSet();
                    this.Text = CStr.OrarendFejlec();
                }
            }
            if (obj == this.mnuMent)
            {
                // The note box text is copied into CAkt.jegyzet before saving, so the saved data
                // includes edits to the note.
                CAkt.jegyzet = txtJegyzet.Text;
                CFile06.FileMent06(0);
                TextMindClear();
                this.Text = CStr.OrarendFejlec();
            }
            if (obj == this.mnuMentMaskent)
            {
                CAkt.jegyzet = txtJegyzet.Text;
                // Same steps as the save block, but passes 1 to FileMent06 where that block passes
                // 0.
                CFile06.FileMent06(1);
                TextMindClear();
                this.Text = CStr.OrarendFejlec();
            }
            if (obj == this.mnuJegyzet)
            {
                // Only switches to tab 1 of the tabEgyeb control.
                tabEgyeb.SelectedIndex = 1;
            }
            if (obj == this.mnuNyomtat)
            {
                // Only switches to tab 9 of the main tab control.
                tabDralaria.SelectedIndex = 9;
            }
            if (obj == this.mnuKilep)
            {
                // Clears the text fields before closing.
                TextMindClear();
                TextEgyebClear();
                // Closing the window asks through CFile06.Kilep in FormVez_Closing.
                this.Close();
            }
            if (obj == this.mnuNevUj || obj == this.mnuNevJav || obj == this.mnuNevDel)
            {
                // Switches to tab 3 for any of the three name commands.
                tabDralaria.SelectedIndex = 3;
            }
            if (obj == this.mnuNevKeres)
            {
                // A search clears the mnuNevSzabad check mark. The name and type come from a new
                // CNevTip, and an empty name shows a message and ends the handler.
                mnuNevSzabad.Checked = false;
                CNevTip n = new CNevTip();
                String nev = n.nev;
                int tip = n.tip;
                if (nev.Equals("") == true)
                {
                    MessageBox.Show(CL.Get("0076"), CL.Get("0034"));
                    return;
                }
                String ret = CAkt.NevKeres(tip, nev);
                // A non-empty result goes in front of the existing log, so the newest entry is
                // shown first. The name and element grids are then redrawn in modes 2 and 6.
                if (ret != "")
                {
                    txtNaplo.Text = ret + "\r\n" + txtNaplo.Text;
                    KiirNevMind(2);
                    KiirTanMind(6);
                }
            }
            if (obj == this.mnuJelInit)
            {
                // Resets the marks through CAkt.JelMindInit, then redraws both grid sets in mode
                // 0.
                CAkt.JelMindInit();
                KiirNevMind(0);
                KiirTanMind(0);
            }
            if (obj == this.mnuNevSzabad)
            {
                CAkt.JelMindInit();
                // The check mark is toggled after the redraw, so each click flips it between
                // checked and unchecked.
                KiirNevJavMind();
                if (mnuNevSzabad.Checked == true)
                    mnuNevSzabad.Checked = false;
                else
                    mnuNevSzabad.Checked = true;
            }
            if (obj == this.mnuVisszarendez)
            {
                Visszarendez();
            }
            if (obj == this.mnuBeallitasMent)
            {
                MentesInit();
            }
            if (obj == this.mnuVerzio)
            {
                CHelp ch = new CHelp();
                ch.ShowDialog();
            }
            if (obj == this.mnuTanUj || obj == this.mnuTanJav || obj == this.mnuTanDel)
            {
                // Switches to tab 5 for any of the three element commands.
                tabDralaria.SelectedIndex = 5;
            }
            if (obj == this.mnuKeresTanElhlen)
            {
                CTanKezi.KeresTanElhlen();
                KiirTanMind(6);
            }
            if (obj == this.mnuElhFixR || obj == this.mnuElhFix || obj == this.mnuElhFixT)
            {
                // KiTanElemGet returns the selected element as i, j, k. A negative i or k means no
                // usable selection, so a warning is shown and the handler ends. The blocks below
                // use the same guard.
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Here the point is read from dgvRTan before KeziElhFix, because it is passed in.
                // The delete block reads it afterwards, only for the header.
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                COra.KeziElhFix(i, k, p);
                // t is fetched before RTanSet. The txtOra line shows k + 1, so k = 0 is shown as
                // 1, together with the ora value from row 0, column k of matOra.
                CTan t = CTan.TanGet(i);
                CTan.RTanSet(i, j, k);
                KiirRTan();
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                // dgvOra rows are indexed by k, so row k must exist in that grid.
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                // Marks the data as changed.
                CAkt.menteni = true;
            }
            if (obj == this.mnuElhDelR || obj == this.mnuElhDel || obj == this.mnuElhDelT)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                COra.KeziElhDel(i, k);
                CTan t = CTan.TanGet(i);
                CTan.RTanSet(i, j, k);
                KiirRTan();
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                CAkt.menteni = true;
            }
            if (obj == this.mnuHtForgat || obj == this.mnuHtForgatT)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // HtForgat returns two names. s[0] is redrawn as a ht row and s[1] as a he row.
                String[] s = COra.HtForgat(i, j, k);
                KiirNevJav(CEnum.tip.ht, s[0]);
                KiirNevJav(CEnum.tip.he, s[1]);
                CTan t = CTan.TanGet(i);
                CTan.RTanSet(i, j, k);
                KiirRTan();
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                CAkt.menteni = true;
            }
            if (obj == this.mnuHeForgat || obj == this.mnuHeForgatT)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Same steps as the ht rotation, but the names come from HeForgat.
                String[] s = COra.HeForgat(i, j, k);
                KiirNevJav(CEnum.tip.ht, s[0]);
                KiirNevJav(CEnum.tip.he, s[1]);
                CTan t = CTan.TanGet(i);
                CTan.RTanSet(i, j, k);
                KiirRTan();
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                CAkt.menteni = true;
            }
            if (obj == this.mnuKerForgat || obj == this.mnuKerForgatT)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CTan t = CTan.TanGet(i);
                // ElhDel(k) runs before ker changes. ker cycles through 0 to 6: for example, 3
                // becomes 4, and 6 becomes 7 and wraps to 0.
                t.ElhDel(k);
                COra o = t.matOra[j, k];
                int ker = o.ker;
                ker++;
                if (ker > 6) ker = 0;
                o.ker = ker;
                CTan.RTanSet(i, j, k);
                KiirRTan();
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                CAkt.menteni = true;
            }
            if (obj == this.mnuOktForgat || obj == this.mnuOktForgatT)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1], k = x[2];
                if (i < 0 || k < 0)
                {
                    MessageBox.Show(CL.Get("0072"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CTan t = CTan.TanGet(i);
                // ElhDel(k) runs first, then okt toggles between 0 and 1: 0 becomes 1, and 1
                // becomes 2 and wraps to 0.
                t.ElhDel(k);
                COra o = t.matOra[j, k];
                int okt = o.okt;
                okt++;
                if (okt > 1) okt = 0;
                o.okt = okt;
                String on = t.matOra[j, k].ok;
                // The ok entry named in cell [j, k] has its totals recalculated by OraSzumSet and
                // its row redrawn, since its count depends on okt.
                CNev n = CNev.NevGet(CEnum.tip.ok, on);
                n.OraSzumSet();
                KiirNevJav(CEnum.tip.ok, on);
                CTan.RTanSet(i, j, k);
                KiirRTan();
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                txtRTan.Text = CTan.Fejlec(i, j, k, p);
                KiirRSta();
                KiirOraJav(i, j, k);
                txtOra.Text = CL.Get("1102") + ": " + (k + 1) + " " + CL.Get("1801") + ": " + t.matOra[0, k].ora;
                this.dgvOra.Rows[k].Selected = true;
                this.dgvOra.Focus();
                CAkt.menteni = true;
            }
            if (obj == this.mnuRNevTilt)
            {
                CPnt p = CPnt.DralariaPntGet(this.dgvRNev);
                // The toggle at the dgvRNev point happens before the name check. When the name is
                // empty, it stays applied but the grid is not redrawn.
                String s = CTilt.KeziTiltForgat(p);
                if (s != "")
                {
                    txtNaplo.Text = s + "\r\n" + txtNaplo.Text;
                    CAkt.menteni = true;
                }
                CNevTip n = new CNevTip();
                String nev = n.nev;
                int tip = n.tip;
                if (nev == "") return;
                // The chosen name is looked up, its grid row set and redrawn, and its header built
                // for the same point p.
                CNev o = CNev.NevGet(tip, nev);
                o.RNevSet();
                KiirRNev();
                txtRNev.Text = o.Fejlec(p);
            }
            if (obj == this.mnuKeresTanRNev)
            {
                CPnt p = CPnt.DralariaPntGet(this.dgvRNev);
                // A non-empty result is logged first, and then the element grids are redrawn in
                // mode 6.
                String s = CTanKezi.KeresTanRNev(p);
                if (s != "")
                {
                    txtNaplo.Text = s + "\r\n" + txtNaplo.Text;
                    KiirTanMind(6);
                }
            }
            if (obj == this.mnuKeresTanRTan)
            {
                Int32[] x = KiTanElemGet();
                Int32 i = x[0], j = x[1];
                // Only i is checked, because k is not used here; message 0070 is shown instead of
                // 0072.
                if (i < 0)
                {
                    MessageBox.Show(CL.Get("0070"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CPnt p = CPnt.DralariaPntGet(this.dgvRTan);
                String s = CTanKezi.KeresTanRTan(i, j, p);
                if (s != "")
                {
                    txtNaplo.Text = s + "\r\n" + txtNaplo.Text;
                    KiirTanMind(6);
                }
            }
        }
        #endregion
    }
}
