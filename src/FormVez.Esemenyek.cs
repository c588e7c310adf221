/*
 * Handles the main form's click events and cell formatting by checking which control sent the
 * event. Button_Click compares the sender with each control in turn. Some branches only store a
 * choice or option in CAkt fields. Others call a Kezi* editing method on CNev, CKap, CTanKezi or
 * CCsat; a nonempty returned string counts as success, is written to the top of txtNaplo, triggers
 * grid rewrites and sets CAkt.menteni. Grid_Click copies the clicked row of a name or teaching
 * grid into the text boxes and the timetable grids dgvRNev and dgvRTan, and may switch tabs.
 * Grid_CellFormatting colours timetable and name cells by matching their text against CL.Get
 * strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace torvaDex
{
  public partial class FormVez:
    Form
  {

    #region Gombnyomás

    /// <summary>
    /// One handler for many controls: each branch tests the sender by reference and returns, so at
    /// most one branch runs, and a sender that matches none reaches the final return with no
    /// effect. Most edit branches share one pattern: call a Kezi* method, and only if it returns a
    /// nonempty string, log it, rewrite the affected grids and set CAkt.menteni so the data is
    /// flagged for saving.
    /// </summary>
    void Button_Click(object obj, EventArgs e)
    {
      string ty;
      int itip;
      // The five name radio buttons only set CAkt.kiTip and empty the name box. butNevUj later
      // redraws the grid for CAkt.kiTip. Grid_Click also sets CAkt.kiTip, so clicking a name grid
      // changes the current type as well.
      if(obj == rdoNevOk)
      {
        CAkt.kiTip = CEnum.tip.ok;            // Oktató
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else if(obj == rdoNevTa)
      {
        CAkt.kiTip = CEnum.tip.ta;            // Tantárgy
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else if(obj == rdoNevCs)
      {
        CAkt.kiTip = CEnum.tip.cs;            // Csoport
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else if(obj == rdoNevHt)
      {
        CAkt.kiTip = CEnum.tip.ht;            // Helyiség-típus
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else if(obj == rdoNevHe)
      {
        CAkt.kiTip = CEnum.tip.he;            // Helyiség
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else
      if(obj == butNevUj)
      {
        // Only the typed text is passed. The grid redrawn on success is the one for the current
        // CAkt.kiTip, and the name box is emptied whether or not the add worked.
        ty = CNev.KeziNevUj(txtNev.Text);
        if(ty != "")
        {
          // New log text is put before the old text, so txtNaplo shows the newest entry first.
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          itip = CAkt.kiTip;
          KiirNev(itip, 0);
          CAkt.menteni = true;
        }
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else
      if(obj == butNevJav)
      {
        // Unlike adding, a successful rename rewrites every grid, clears all text boxes and resets
        // the current selections with KivMindInit, rather than redrawing a single name grid.
        ty = CNev.KeziNevJav(txtNev.Text);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          CAkt.AllomanyAkt();
          KiirGridMind();
          TextMindClear();
          CAkt.KivMindInit();
          CAkt.menteni = true;
        }
        txtNev.Text = "";
        txtNev.Focus();
        return;
      }
      else
      if(obj == butNevDel)
      {
        // The name and type come from a CNevTip built with no arguments, not from txtNev or
        // CAkt.kiTip. An empty name shows a message and nothing is deleted.
        CNevTip nevtip = new CNevTip();
        string nev = nevtip.nev;
        itip = nevtip.tip;
        if(nev.Equals(""))
        {
          MessageBox.Show(CL.Get("2310"), CL.Get("2307") + ": " + CL.Get("2306")+ ": " + CL.Get("1730"));
        }
        else
        {
          // The NevKeres result is logged and the teaching grid is redrawn before the confirmation
          // dialog, so the user sees them while deciding. Answering No returns without deleting,
          // but the log entry and the redrawn grid stay.
          ty = CAkt.NevKeres(itip, nev);
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;

          KiirTanMind(6);

          if(MessageBox.Show(nev + "\r\n\r\n" + CL.Get("0036"), CL.Get("2307") + ": " + CL.Get("1730") + ": " + CL.Get("2306"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;
          ty = CNev.KeziNevDel(itip, nev);
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;

          // After a delete, JelMindInit also runs. The rename and teaching edit branches do not
          // call it.
          CAkt.AllomanyAkt();
          CAkt.JelMindInit();
          KiirGridMind();
          TextMindClear();
          CAkt.KivMindInit();
          CAkt.menteni = true;
          txtNev.Text = "";
          txtNev.Focus();
        }
        return;
      }
      else
      if(obj == lstKap)
      {
        // A null or empty selection is ignored. Otherwise the item text becomes CAkt.kiMember, the
        // same field that clicking a dgvHe row sets.
        string member = (string) lstKap.SelectedItem;
        if(member == null || member.Length < 1)
          return;
        CAkt.kiMember = member;
        txtKapMember.Text = member;
        return;
      }
      else
      if(obj == butKapUj)
      {
        // Only the type is passed, fixed to ht here and in butKapDel. The member box is emptied on
        // success and on failure.
        ty = CKap.KeziKapUj(CEnum.tip.ht);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          KiirKap(CEnum.tip.ht);
          CAkt.menteni = true;
        }
        txtKapMember.Text = "";
        return;
      }
      else
      if(obj == butKapDel)
      {
        ty = CKap.KeziKapDel(CEnum.tip.ht);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          KiirKap(CEnum.tip.ht);
          CAkt.menteni = true;
        }
        txtKapMember.Text = "";
        return;
      }
      else
      if(obj == butTanUj)
      {
        // KeziTanUj returns a row index, and a negative value means nothing was added. On success,
        // the three name grids are updated for the typed names, the new row is written, and the
        // grid scrolls to its last row; with 12 rows, FirstDisplayedScrollingRowIndex becomes 11.
        int nr = CTanKezi.KeziTanUj(txtTanOk.Text, txtTanTa.Text, txtTanCs.Text, txtTanOraSzam.Text);

        if(nr >= 0)
        {
          KiirNevJav(CEnum.tip.ok, txtTanOk.Text);
          KiirNevJav(CEnum.tip.ta, txtTanTa.Text);
          KiirNevJav(CEnum.tip.cs, txtTanCs.Text);
          KiirTan(nr);
          dgvTan.FirstDisplayedScrollingRowIndex = dgvTan.RowCount - 1;
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == butTanJav)
      {
        // Only the first two entries of the KiTanElemGet array are used here. A negative first
        // entry means no usable selection: a warning is shown and nothing is changed.
        int[] k = KiTanElemGet();
        int nr = k[0];
        int tr = k[1];
        if(nr < 0)
        {
          MessageBox.Show(CL.Get("0070"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        string ok = txtTanOk.Text;
        string ta = txtTanTa.Text;
        string cs = txtTanCs.Text;
        string ot = txtTanOraSzam.Text;
        ty = CTanKezi.KeziTanJav(nr, tr, ok, ta, cs, ot);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          CAkt.AllomanyAkt();
          KiirGridMind();
          TextMindClear();
          CAkt.KivMindInit();
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == butTanDel)
      {
        int[] k = KiTanElemGet();
        int nr = k[0];
        int tr = k[1];
        if(nr < 0)
        {
          MessageBox.Show(CL.Get("0070"), CL.Get("0034"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        ty = CTanKezi.KeziTanDel(nr, tr);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          CAkt.AllomanyAkt();
          KiirGridMind();
          TextMindClear();
          CAkt.KivMindInit();
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == butTanAblInit)
      {
        // Only empties the text boxes; no data changes and CAkt.menteni is left as it is.
        TextMindClear();
        return;
      }
      else
      if(obj == butCsatStart)
      {
        // Starting a link uses only the first KiTanElemGet entry and redraws the link list. It
        // does not set CAkt.menteni or rewrite the grids, unlike the Next, Del and Csere branches.
        int[] k = KiTanElemGet();
        int nr = k[0];
        if(nr < 0)
        {
          MessageBox.Show(CL.Get("0070"), CL.Get("2502"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        ty = CCsat.KeziCsatStart(nr);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          KiirCsat();
        }
        return;
      }
      else
      if(obj == butCsatNext)
      {
        int[] k = KiTanElemGet();
        int nr = k[0];
        if(nr < 0)
        {
          MessageBox.Show(CL.Get("0070"), CL.Get("2502"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        // On success the grids are rewritten before the link list, and the data is flagged for
        // saving.
        ty = CCsat.KeziCsatNext(nr);
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          KiirGridMind();
          KiirCsat();
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == butCsatDel)
      {
        // Deleting a link needs no selected teaching row. On success it rebuilds the data with
        // AllomanyAkt before the grids are rewritten.
        ty = CCsat.KeziCsatDel();
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          CAkt.AllomanyAkt();
          KiirGridMind();
          KiirCsat();
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == butCsatCsere)
      {
        // After a successful swap, both timetable grids are reset and redrawn, and focus goes back
        // to lstCsat so the next item can be chosen.
        ty = CCsat.KeziCsatCsere();
        if(ty != "")
        {
          txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;
          KiirCsat();
          KiirTanMind(2);         // Ort
          CAkt.RNevInit();
          KiirRNev();
          CAkt.RTanInit();
          KiirRTan();
          lstCsat.Focus();
          CAkt.menteni = true;
        }
        return;
      }
      else
      if(obj == lstCsat)
      {
        // ListBox.SelectedIndex is -1 when nothing is selected, and that value is stored as it is.
        CCsat.kiCsatIndex = lstCsat.SelectedIndex;        // A kivileg megjelenített csatolt elem
        return;
      }
      else
      if(obj == butDbKarbantart)
      {
        // Clears all data, re-reads it and rewrites every grid, then sets the file name back to
        // noname.dralaria and returns to tab 0.
        CAkt.AllomanyDel(false);
        CAkt.AllomanyAkt();
        KiirGridMind();
        CAkt.KivMindInit();
        CAkt.fileNev = CAkt.initFileNev;
        TextMindClear();
        ControlMindSet();
        tabDralaria.SelectedIndex = 0;
        CAkt.menteni = true;
        return;
      }
      else
      if(obj == butDbMegse)
      {
        // Cancelling only returns to tab 0; none of the checkboxes are applied.
        tabDralaria.SelectedIndex = 0;
        return;
      }
      else
      if(obj == butDbRendben)
      {
        // Each box is applied on its own, in this order. AllomanyAkt and the grid rewrite run once
        // at the end even if no box is checked.
        if(chkDbElhFel.Checked) CTan.CollTanElhDel((int)cElh.Igen);
        if(chkDbElhFelFix.Checked) CTan.CollTanElhDel((int)cElh.Fix);
        if(chkDbForgasszam.Checked) CTan.CollTanSulyInit();
        if(chkDbTiltOk.Checked) CTilt.CollTiltTipDel(CEnum.tip.ok);
        if(chkDbTiltTa.Checked) CTilt.CollTiltTipDel(CEnum.tip.ta);
        if(chkDbTiltCs.Checked) CTilt.CollTiltTipDel(CEnum.tip.cs);
        if(chkDbTiltHe.Checked) CTilt.CollTiltTipDel(CEnum.tip.he);
        // OraInit gets 0 to 3, one value for each of the four Ker checkboxes, in the order they
        // are listed.
        if(chkDbKerHt.Checked) COra.OraInit(0);
        if(chkDbKerHe.Checked) COra.OraInit(1);
        if(chkDbKerOra.Checked) COra.OraInit(2);
        if(chkDbKerOkt.Checked) COra.OraInit(3);
        CAkt.AllomanyAkt();
        KiirGridMind();
        tabDralaria.SelectedIndex = 0;
        CAkt.menteni = true;
        return;
      }
      else
      if(obj == chkGepNev)
      {
        // Each Gep checkbox copies its Checked state into one CAkt.ruFigyel* flag; the if/else is
        // the same as assigning Checked directly.
        if(chkGepNev.Checked)
          CAkt.ruFigyelNev = true;
        else
          CAkt.ruFigyelNev = false;
        return;
      }
      else
      if(obj == chkGepPer)
      {
        if(chkGepPer.Checked)
          CAkt.ruFigyelPer = true;
        else
          CAkt.ruFigyelPer = false;
        return;
      }
      else
      if(obj == chkGepHetiDb)
      {
        if(chkGepHetiDb.Checked)
          CAkt.ruFigyelHetiDb = true;
        else
          CAkt.ruFigyelHetiDb = false;
        return;
      }
      else
      if(obj == chkGepDebug)
      {
        if(chkGepDebug.Checked)
          CAkt.ruFigyelDebug = true;
        else
          CAkt.ruFigyelDebug = false;
        return;
      }
      else
      if(obj == chkGepCsDbMax)
      {
        // The limit text boxes are enabled only while their checkbox is ticked, so a limit can be
        // typed only when that check is on.
        if(chkGepCsDbMax.Checked)
        {
          CAkt.ruFigyelCsDb = true;
          txtGepCsDbMax.Enabled = true;
        }
        else
        {
          CAkt.ruFigyelCsDb = false;
          txtGepCsDbMax.Enabled = false;
        }
        return;
      }
      else
      if(obj == chkGepStopDb)
      {
        if(chkGepStopDb.Checked)
        {
          CAkt.ruFigyelStopDb = true;
          txtGepStopDb.Enabled = true;
        }
        else
        {
          CAkt.ruFigyelStopDb = false;
          txtGepStopDb.Enabled = false;
        }
        return;
      }
      else
      if(obj == butGepFuttat)

      {
        // CAkt.ruFutasTip toggles between 2 and 0, and the button text changes with it, only for
        // this run. After GepVez returns, both are set back to 2 and the "3008" text. So, unless
        // other code changes the value, each click starts from 2 and runs GepVez with 0.
        CAkt.JelMindInit();
        if(CAkt.ruFutasTip == 2)
        {
          butGepFuttat.Text = CL.Get("3012");
          CAkt.ruFutasTip = 0;
        }
        else
        {
          butGepFuttat.Text = CL.Get("3008");
          CAkt.ruFutasTip = 2;
        }
        CAkt.RNevInit();
        KiirRNev();
        CAkt.RTanInit();
        KiirRTan();
        TextMindClear();
        // Tab 8 is selected before GepVez starts, so the progress bar, label and log box handed to
        // it are on the visible tab. GepVez's returned text is then logged like an edit result.
        tabDralaria.SelectedIndex = 8;                     // Fül
        ty = CGep.GepVez(pBarGep, lblGepUzen, txtNaplo);
        txtNaplo.Text = ty + "\r\n" + txtNaplo.Text;  // Napló

        butGepFuttat.Text = CL.Get("3008");
        CAkt.ruFutasTip = 2;

        // After the run, CollNevOraSzumSet is called first, so the ht and he name grids, the
        // teaching grid and the statistics grid that follow are drawn from the updated sums.
        CNev.CollNevOraSzumSet();
        KiirNev(CEnum.tip.ht, 0);
        KiirNev(CEnum.tip.he, 0);
        KiirTanMind(0);
        KiirRSta();

        CAkt.menteni = true;
        return;
      }
      else
      if(obj == butPrMegse)
      {
        tabDralaria.SelectedIndex = 0;
        return;
      }
      else
      if(obj == butPrRendben)
      {
        CPr pr = new CPr();
        // The wait cursor covers the ExcelLetrehoz call and is set back to the default afterwards.
        pgPr.Cursor = Cursors.WaitCursor;
        pr.ExcelLetrehoz();
        pgPr.Cursor = Cursors.Default;
        return;
      }
      else
      if(obj == rdoPrLap)
      {
        // Each print-content radio button stores its choice in CAkt.prMitIr, and ControlMindSet
        // updates the form's controls to match.
        CAkt.prMitIr = CEnum.prMit.prLap;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrSor)
      {
        CAkt.prMitIr = CEnum.prMit.prSor;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrTan)
      {
        CAkt.prMitIr = CEnum.prMit.prTan;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrFel)
      {
        CAkt.prMitIr = CEnum.prMit.prFel;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrNev)
      {
        CAkt.prMitIr = CEnum.prMit.prNev;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrKap)
      {
        CAkt.prMitIr = CEnum.prMit.prKap;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrTilt)
      {
        CAkt.prMitIr = CEnum.prMit.prTilt;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrService)
      {
        CAkt.prMitIr = CEnum.prMit.prService;
        ControlMindSet();
        return;
      }
      else
      if(obj == rdoPrOk)
      {
        // The print-type radio buttons only store CAkt.prDralariaTip and do not call
        // ControlMindSet.
        CAkt.prDralariaTip = CEnum.tip.ok;
        return;
      }
      else
      if(obj == rdoPrTa)
      {
        CAkt.prDralariaTip = CEnum.tip.ta;
        return;
      }
      else
      if(obj == rdoPrCs)
      {
        CAkt.prDralariaTip = CEnum.tip.cs;
        return;
      }
      else
      if(obj == rdoPrHe)
      {
        CAkt.prDralariaTip = CEnum.tip.he;
        return;
      }
      else
      if(obj == rdoNapDb5)
      {
        // Choosing the day count that is already set returns without a prompt. Otherwise the
        // prompt shows the old and new counts, for example "5-> 6 ?" when switching from 5 to 6.
        if(CAkt.napDb == 5) return;

        DialogResult dr = MessageBox.Show(CL.Get("2702") + " " + CAkt.napDb + "-> 5 ?", CL.Get("0036"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        // If the user declines, ControlMindSet runs with CAkt.napDb unchanged. If FileBezaras
        // returns false, nothing is changed.
        if(dr == DialogResult.No)
          ControlMindSet();
        else
        {
          if(CFile06.FileBezaras())
          {
            // The new day count is stored before the grids are rewritten and the layout is read
            // and reapplied, so these steps use the new count.
            CAkt.napDb = 5;
            KiirGridMind();
            LocationGet();
            LocationSet();
            TextHuMindElhInit();
            ControlMindSet();
            CAkt.menteni = true;
          }
        }
        return;
      }
      else
      if(obj == rdoNapDb6)
      {
        if(CAkt.napDb == 6) return;

        DialogResult dr = MessageBox.Show(CL.Get("2702") + " " + CAkt.napDb + "-> 6 ?", CL.Get("0036"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(dr == DialogResult.No)
          ControlMindSet();
        else
        {
          if(CFile06.FileBezaras())
          {
            CAkt.napDb = 6;
            KiirGridMind();
            LocationGet();
            LocationSet();
            TextHuMindElhInit();
            ControlMindSet();
            CAkt.menteni = true;
          }
        }
        return;
      }
      else
      if(obj == rdoNapDb10)
      {
        if(CAkt.napDb == 10) return;

        DialogResult dr = MessageBox.Show(CL.Get("2702") + " " + CAkt.napDb + "-> 10 ?", CL.Get("0036"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(dr == DialogResult.No)
          ControlMindSet();
        else
        {
          if(CFile06.FileBezaras())
          {
            CAkt.napDb = 10;
            KiirGridMind();
            LocationGet();
            LocationSet();
            TextHuMindElhInit();
            ControlMindSet();
            CAkt.menteni = true;
          }
        }
        return;
      }
      else
      if(obj == chkGridRNevH)
      {
        // When ticked, rows size themselves to the displayed cells and the height box is disabled.
        // When cleared, automatic sizing stops, the box is enabled and LocationSet reapplies the
        // layout. The RTan and RSta checkboxes do the same for their grids.
        if(chkGridRNevH.Checked)
        {
          txtGridRNevH.Enabled = false;
          dgvRNev.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
        }
        else
        {
          txtGridRNevH.Enabled = true;
          dgvRNev.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
          LocationSet();
        }
        return;
      }
      else
      if(obj == chkGridRTanH)
      {
        if(chkGridRTanH.Checked)
        {
          txtGridRTanH.Enabled = false;
          dgvRTan.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
        }
        else
        {
          txtGridRTanH.Enabled = true;
          dgvRTan.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
          LocationSet();
        }
        return;
      }
      else
      if(obj == chkGridRStaH)
      {
        if(chkGridRStaH.Checked)
        {
          txtGridRStaH.Enabled = false;
          dgvRSta.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
        }
        else
        {
          txtGridRStaH.Enabled = true;
          dgvRSta.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
          LocationSet();
        }
        return;
      }
      return;
    }
    #endregion Gombnyomás

    #region Gridklikk

    /// <summary>
    /// Shared click handler for the name grids (dgvOk, dgvTa, dgvCs, dgvHt, dgvHe), the teaching
    /// grids (dgvTan, dgvOra) and the timetable grids (dgvRNev, dgvRTan). Each name-grid branch
    /// ends with a return, and the final else covers every other sender.
    /// </summary>
    void Grid_Click(object obj, EventArgs e)
    {
      string vn = "";
      int itip;
      int row;
      DataGridViewRow dsr;
      CNev nev;
      CPnt kit;

      // Mono raises CurrentCellChanged inside Rows.Add, before the new row's values are set.
      if(obj is DataGridView && ((DataGridView)obj).CurrentRow != null && ((DataGridView)obj).CurrentRow.Cells[0].Value == null) return;
      if(obj == dgvOk)
      {
        // CAkt.kiTip is set before the row checks, so the current type changes even when the click
        // ends early on a null cell or an unknown name. The CAkt.kiOk name is also stored before
        // the lookup.
        CAkt.kiTip = CEnum.tip.ok;
        if(dgvOk.CurrentCell == null) return;
        row = dgvOk.CurrentCell.RowIndex;
        if(row < 0) return;

        dsr = dgvOk.CurrentRow;                 // Egy sort ad vissza! Előző alatt van.

        vn = dsr.Cells[0].Value.ToString();     // A név a sor első cellájában
        CAkt.kiOk = vn;

        nev = CNev.NevGet(CEnum.tip.ok, vn);
        if(nev == null) return;                // A sor olyan névre mutat, amely már nincs a névsorban
        rdoNevOk.Checked = true;
        txtNev.Text = vn;
        txtTanOk.Text = vn;
        txtOk.Text = vn;
        // The name's timetable is filled first, then drawn into dgvRNev. The header is built from
        // the point currently selected in that grid.
        nev.RNevSet();                          // Kitölti a név órarendjét
        KiirRNev();
        kit = CPnt.DralariaPntGet(dgvRNev);
        txtRNev.Text = nev.Fejlec(kit);
        dgvOk.Focus();

        // If tab 3, 4, 5 or 6 is open, it stays open. Any other tab switches to tab 0.
        switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
        {
        case 3:
        case 4:
        case 5:
        case 6:
          break;
        default:
          tabDralaria.SelectedIndex = 0;
          break;
        }
        return;
      }
      if(obj == dgvTa)
      {
        CAkt.kiTip = CEnum.tip.ta;          // Nem szabad átkattintós módban átváltani!
        if(dgvTa.CurrentCell == null) return;
        row = dgvTa.CurrentCell.RowIndex;
        if(row < 0) return;
        dsr = dgvTa.CurrentRow;     // Egy sort ad vissza! Előző alatt van.
        vn = dsr.Cells[0].Value.ToString();             // A név a sor első cellájában
        CAkt.kiTa = vn;
        nev = CNev.NevGet(CEnum.tip.ta, vn);
        if(nev == null) return;                        // A sor olyan névre mutat, amely már nincs a névsorban
        rdoNevTa.Checked = true;                        // Form felület rádiógomb
        txtNev.Text = vn;
        txtTanTa.Text = vn;
        txtTa.Text = vn;
        nev.RNevSet();                                  // Kitölti a név órarendjét
        KiirRNev();
        kit = CPnt.DralariaPntGet(dgvRNev);
        txtRNev.Text = nev.Fejlec(kit);
        dgvTa.Focus();
        switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
        {
        case 3:
        case 4:
        case 5:
        case 6:
          break;
        default:
          tabDralaria.SelectedIndex = 0;
          break;
        }
        return;
      }
      if(obj == dgvCs)
      {
        CAkt.kiTip = CEnum.tip.cs;
        if(dgvCs.CurrentCell == null) return;
        row = dgvCs.CurrentCell.RowIndex;
        if(row < 0) return;
        dsr = dgvCs.CurrentRow;     // Egy sort ad vissza! Előző alatt van.
        vn = dsr.Cells[0].Value.ToString();             // A név a sor első cellájában
        CAkt.kiCs = vn;
        nev = CNev.NevGet(CEnum.tip.cs, vn);
        if(nev == null) return;                        // A sor olyan névre mutat, amely már nincs a névsorban

        rdoNevCs.Checked = true;
        txtNev.Text = vn;
        txtTanCs.Text = vn;
        txtCs.Text = vn;
        nev.RNevSet();                  // Kitölti a név órarendjét
        KiirRNev();
        kit = CPnt.DralariaPntGet(dgvRNev);
        txtRNev.Text = nev.Fejlec(kit);
        dgvCs.Focus();
        switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
        {
        case 3:
        case 4:
        case 5:
        case 6:
          break;
        default:
          tabDralaria.SelectedIndex = 0;
          break;
        }
        return;
      }
      if(obj == dgvHt)
      {
        CAkt.kiTip = CEnum.tip.ht;
        if(dgvHt.CurrentCell == null) return;
        row = dgvHt.CurrentCell.RowIndex;
        if(row < 0) return;
        dsr = dgvHt.CurrentRow;     // Egy sort ad vissza! Előző alatt van.
        vn = dsr.Cells[0].Value.ToString();             // A név a sor első cellájában
        CAkt.kiHt = vn;
        nev = CNev.NevGet(CEnum.tip.ht, vn);
        if(nev == null) return;                        // A sor olyan névre mutat, amely már nincs a névsorban

        rdoNevHt.Checked = true;
        txtNev.Text = vn;
        txtHt.Text = vn;
        // A room-type click also sets it as the current owner, clears the member box and redraws
        // the lists for the ht type.
        CAkt.kiOwner = vn;
        txtKapOwner.Text = vn;
        txtKapMember.Text = "";
        KiirKap(CEnum.tip.ht);
        nev.RNevSet();                  // Kitölti a név órarendjét
        KiirRNev();
        kit = CPnt.DralariaPntGet(dgvRNev);
        txtRNev.Text = nev.Fejlec(kit);
        dgvHt.Focus();
        switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
        {
        case 3:
        case 4:
        case 5:
        case 6:
          break;
        default:
          tabDralaria.SelectedIndex = 0;
          break;
        }
        return;
      }
      if(obj == dgvHe)
      {
        CAkt.kiTip = CEnum.tip.he;
        if(dgvHe.CurrentCell == null) return;
        row = dgvHe.CurrentCell.RowIndex;
        if(row < 0) return;
        dsr = dgvHe.CurrentRow;     // Egy sort ad vissza! Előző alatt van.
        vn = dsr.Cells[0].Value.ToString();             // A név a sor első cellájában
        CAkt.kiHe = vn;
        nev = CNev.NevGet(CEnum.tip.he, vn);
        if(nev == null) return;                        // A sor olyan névre mutat, amely már nincs a névsorban

        rdoNevHe.Checked = true;
        txtNev.Text = vn;
        txtHe.Text = vn;
        // A room click also makes the room the current member, the same state that choosing from
        // lstKap sets.
        CAkt.kiMember = vn;
        txtKapMember.Text = vn;
        nev.RNevSet();                  // Kitölti a név órarendjét
        KiirRNev();
        kit = CPnt.DralariaPntGet(dgvRNev);
        txtRNev.Text = nev.Fejlec(kit);
        dgvHe.Focus();
        switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
        {
        case 3:
        case 4:
        case 5:
        case 6:
          break;
        default:
          tabDralaria.SelectedIndex = 0;
          break;
        }
        return;
      }
      else
      {
        int[] k;
        int nr, tr, er;
        CTan tan;
        COra ora;
        int elh;
        CPnt pnt;

        if(obj == dgvTan)
        {
          // For dgvTan, the third KiTanElemGet entry is ignored and the element index is fixed at
          // 0, so the first element of the selected row is shown.
          k = KiTanElemGet();
          nr = k[0];
          tr = k[1];
          er = 0;       // Első elem
          if(nr < 0) return;
          tan = CTan.TanGet(nr);
          ora = tan.matOra[tr, er];                     // Az első elem

          txtTanOk.Text = ora.ok;
          txtTanTa.Text = ora.ta;
          txtTanCs.Text = ora.cs;
          txtTanOraSzam.Text = CStr.TanOrakTxt(nr);
          txtTan.Text = CStr.TanTxt(nr, tr);

          KiirOraMind(nr, tr);
          // The element number shown is er + 1, so er = 0 shows 1. The hour count is read from row
          // 0 of matOra at column er.
          txtOra.Text = CL.Get("1102") + ": " + (er + 1) + " " + CL.Get("1801") + ": " + tan.matOra[0, er].ora;
          CTan.RTanSet(nr, tr, er);
          KiirRTan();
          pnt = CPnt.DralariaPntGet(dgvRTan);
          txtRTan.Text = CTan.Fejlec(nr, tr, er, pnt);

          // A nonzero elh makes the stored point's cell selected in dgvRTan. The column is kpnt.x
          // + 1 because column 0 holds the row heading; for example, x = 2 selects cell 3.
          elh = ora.elh;
          if(elh != 0)
          {
            CPnt kpnt = new CPnt(ora.pnt.y, ora.pnt.x);
            dgvRTan.Rows[kpnt.y].Cells[kpnt.x + 1].Selected = true;
          }
          dgvTan.Focus();
          switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
          {
          case 3:
          case 4:
          case 5:
          case 6:
            break;
          default:
            // From the teaching grids, a tab other than 3 to 6 switches to tab 1, not tab 0.
            tabDralaria.SelectedIndex = 1;
            break;
          }
        }
        else
        if(obj == dgvOra)
        {
          k = KiTanElemGet();
          nr = k[0];
          tr = k[1];
          er = k[2];
          // A negative element index is also rejected here, because dgvOra needs a specific
          // element rather than the first one.
          if(nr < 0 || er < 0) return;
          tan = CTan.TanGet(nr);
          ora = tan.matOra[tr, er];

          txtTan.Text = CStr.TanTxt(nr, tr);
          txtOra.Text = CL.Get("1102") + ": " + (er + 1) + " " + CL.Get("1801") + ": " + tan.matOra[0, er].ora;
          CTan.RTanSet(nr, tr, er);
          KiirRTan();
          pnt = CPnt.DralariaPntGet(dgvRTan);
          txtRTan.Text = CTan.Fejlec(nr, tr, er, pnt);

          elh = ora.elh;
          if(elh != 0)
          {
            CPnt kpnt = new CPnt(ora.pnt.y, ora.pnt.x);
            dgvRTan.Rows[kpnt.y].Cells[kpnt.x + 1].Selected = true;
            // With the mnuNevSzabad menu item checked, NevSzabad is given the placed cell and the
            // element's hour count, and all name grids are then redrawn.
            if(mnuNevSzabad.Checked)
            {
              CAkt.NevSzabad(kpnt, ora.ora);
              KiirNevJavMind();
            }
          }
          dgvOra.Focus();
          switch(tabDralaria.SelectedIndex)                    // Ha valahol a kiírott adatnál vagyunk, ne lépjen többet. Többfajta kiírás miatt.
          {
          case 3:
          case 4:
          case 5:
          case 6:
            break;
          default:
            tabDralaria.SelectedIndex = 1;
            break;
          }
        }
        else
        if(obj == dgvRNev)
        {
          // The name and type come from a fresh CNevTip, and an empty or unknown name ends the
          // click. The header follows the clicked point, and NevSzabad is called with 1 for the
          // clicked cell.
          CNevTip nevtip = new CNevTip();
          vn = nevtip.nev;
          itip = nevtip.tip;
          if(vn == "") return;
          nev = CNev.NevGet(itip, vn);
          if(nev == null) return;                  // Ra rendezéseknél, amikor a címek kiírhatók, lehet kattintósan megjeleníteni az elemeket.
          kit = CPnt.DralariaPntGet(dgvRNev);
          txtRNev.Text = nev.Fejlec(kit);
          if(mnuNevSzabad.Checked)
          {
            CAkt.NevSzabad(kit, 1);              // Ikszelés jobb (1)
            KiirNevJavMind();
          }
        }
        else
        if(obj == dgvRTan)
        {
          k = KiTanElemGet();
          nr = k[0];
          tr = k[1];
          er = k[2];
          // Clicking dgvRTan needs both a selected teaching row and a non-negative element index
          // before the header is rebuilt for the clicked point.
          if(nr < 0 || er < 0) return;
          kit = CPnt.DralariaPntGet(dgvRTan);
          txtRTan.Text = CTan.Fejlec(nr, tr, er, kit);
          if(mnuNevSzabad.Checked)
          {
            CAkt.NevSzabad(kit, 1);              // Ikszelés jobb (1)
            KiirNevJavMind();
          }
        }
      }
    }
    #endregion Gridklikk

    #region Gridformázás CellFormatting

    /// <summary>
    /// Runs for each cell as it is formatted. The match strings come from CL.Get on every call, so
    /// they follow the current text table. Column 0 of the timetable grids holds row headings and
    /// is never coloured.
    /// </summary>
    public void Grid_CellFormatting(object obj, DataGridViewCellFormattingEventArgs e)
    {
      string letnev = CL.Get("1824");      // Letiltott
      string nemnev = CL.Get("1810");      // Nem
      string jobbnev = CL.Get("1801");     // Jobb
      string ikszjel = "~";                // Tilt!
      string ikszjd = "~~";
      string vn;

      if(obj == dgvOk)
      {
        if(e.Value != null)       // Értéke lehet üres is ("") *de csak nullcheck esetén..
        {
          vn = e.Value.ToString();
          // In dgvOk, only names in column 0 that start with "." are shown red, in both normal and
          // selected state.
          if(vn.StartsWith(".") && e.ColumnIndex == 0)   // dgvok, csak ott, ahol a nevük van (0) ne pedig giga-széles oszlopoknál
          {
            e.CellStyle.SelectionForeColor = Color.Red;
            e.CellStyle.ForeColor = Color.Red;
          }
        }
        return;
      }
      else
        if(obj == dgvTa)
      {
        if(e.Value != null)
        {
        }
        return;
      }
      else
        if(obj == dgvCs)
      {
        if(e.Value != null)
        {
        }
        return;
      }
      else
        if(obj == dgvHt)
      {
        if(e.Value != null)
        {
        }
        return;
      }
      else
        if(obj == dgvHe)
      {
        if(e.Value != null)
        {
        }
        return;
      }
      else
      {
        if(obj == dgvRNev)
        {
          if(e.Value != null)
          {
            if(e.ColumnIndex > 0)                           // Az oszlopcímen ne
            {
              vn = e.Value.ToString();
              // The first check needs an exact match. The second only needs the text to contain
              // the string, and it also resets the cell font to regular.
              if(vn.Equals(letnev))
              {
                e.CellStyle.ForeColor = Color.Red;
                e.CellStyle.SelectionForeColor = Color.Red;
              }
              if(vn.IndexOf(nemnev) >= 0)                 // Ha szerepel
              {
                e.CellStyle.Font = new Font(this.Font, FontStyle.Regular);
                e.CellStyle.ForeColor = Color.Red;
                e.CellStyle.SelectionForeColor = Color.Red;
              }
            }
          }
          return;
        }
        else
          if(obj == dgvRTan)
        {
          if(e.Value != null)
          {
            if(e.ColumnIndex > 0)                           // Az oszlopcímen ne
            {
              vn = e.Value.ToString();
              if(vn.Equals(letnev))
              {
                e.CellStyle.ForeColor = Color.Red;
                e.CellStyle.SelectionForeColor = Color.Red;
              }
              if(vn.IndexOf(nemnev) >= 0)                 // Ha szerepel
              {
                e.CellStyle.ForeColor = Color.Red;
                e.CellStyle.SelectionForeColor = Color.Red;
              }
              // The checks run in order and later ones overwrite BackColor. A cell containing both
              // the jobbnev text and "~" ends light green, then light blue, so light blue is what
              // shows.
              if(vn.IndexOf(jobbnev) >= 0)                 // Ha szerepel
              {
                e.CellStyle.BackColor = Color.LightGreen;
                e.CellStyle.SelectionBackColor = Color.Green;
              }
              if(vn.IndexOf(ikszjel) >= 0)                 // Ha szerepel
              {
                e.CellStyle.BackColor = Color.LightBlue;
                e.CellStyle.SelectionBackColor = Color.Blue;
              }
              if(vn.IndexOf(ikszjd) >= 0)                 // Ha szerepel
              {
                e.CellStyle.BackColor = Color.LightBlue;
                e.CellStyle.SelectionBackColor = Color.Blue;
              }
            }
          }
          return;
        }
        else
          if(obj == dgvRSta)
        {
          if(e.Value != null)
          {
            if(e.ColumnIndex > 0)							// Az oszlopcímen ne
            {
              vn = e.Value.ToString();
              if(vn != "")
              {
                // The first four characters are read as the group count and compared with
                // CAkt.csDbMax. For example, "0012" gives 12, which turns red when csDbMax is 10,
                // because 12 >= 10.
                string csd = vn.Substring(0, 4);
                int csi = Convert.ToInt32(csd);             // Csoportok száma
                if(csi >= CAkt.csDbMax)
                {
                  e.CellStyle.ForeColor = Color.Red;
                  e.CellStyle.SelectionForeColor = Color.Red;
                }
              }
            }
          }
          return;
        }
        return;
      }
    }
    #endregion Gridformázás CellFormatting

  }
}
