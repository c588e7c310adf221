/*
 * Builds the main form's window frame in code and gives its menus, tab pages, grid columns and
 * page controls their captions in the current language. KeretSzerkeszt nests docked panels, tab
 * controls and thin blue splitters so the top area holds a row of resizable tab controls and the
 * bottom area a second row. The Page…Szerkeszt methods put controls onto the existing pages
 * pgInit, pgNaplo, pgJegyzet and pgDocu. TextHuMindElhInit reads every caption through CL.Get by
 * numeric key and writes straight into form fields, so every control it names, including those
 * PageInitSzerkeszt creates, must already exist or it throws.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

#region namespace

namespace torvaDex
{
  public partial class FormVez : Form
  {
    /// <summary>
    /// Creates the frame controls and stores them in form fields. Nothing is put on the tab
    /// controls here, so the tab pages are added to them elsewhere.
    /// </summary>
    public void KeretSzerkeszt()
    {
      // Read once, so tabOra starts at a third of the client height at build time. For example, a
      // height of 600 gives 200. It does not follow later resizing of the form; only splOra
      // changes it after that.
      int mClh = this.ClientSize.Height;

      panTop = new Panel();
      panTop.Dock = DockStyle.Top;

      // The splitter between panTop and panBottom. panTop gets no height here, so it starts at the
      // default panel height, and dragging splTop is how the user makes it bigger.
      splTop = new Splitter();
      splTop.BackColor = Color.Blue;
      splTop.Dock = DockStyle.Top;
      splTop.Height = 2;

      panBottom = new Panel();
      panBottom.Dock = DockStyle.Fill;

      splTan = new Splitter();
      splTan.BackColor = Color.Blue;
      splTan.Dock = DockStyle.Left;
      splTan.Width = 2;

      // The four left-docked tab controls in panTop get no width here, so they start at the
      // default width, and only their splitters resize them.
      tabTan = new TabControl();
      tabTan.Dock = DockStyle.Left;
      tabTan.SelectedIndex = 0;
      tabTan.TabIndex = 3;

      splCs = new Splitter();
      splCs.BackColor = Color.Blue;
      splCs.Dock = DockStyle.Left;
      splCs.Width = 2;

      tabCs = new TabControl();
      tabCs.Dock = DockStyle.Left;
      tabCs.SelectedIndex = 0;
      tabCs.TabIndex = 2;

      splTa = new Splitter();
      splTa.BackColor = Color.Blue;
      splTa.Dock = DockStyle.Left;
      splTa.Width = 2;

      tabTa = new TabControl();
      tabTa.Dock = DockStyle.Left;
      tabTa.SelectedIndex = 0;
      tabTa.TabIndex = 1;

      splOk = new Splitter();
      splOk.BackColor = Color.Blue;
      splOk.Dock = DockStyle.Left;
      splOk.Width = 2;

      tabOk = new TabControl();
      tabOk.Dock = DockStyle.Left;
      tabOk.SelectedIndex = 0;
      // The TabIndex values give the keyboard order tabOk, tabTa, tabCs, tabTan, tabOra, tabHt,
      // tabHe, tabDralaria, tabEgyeb, which is not the left-to-right order on screen.
      tabOk.TabIndex = 0;

      // Fills whatever is left of panTop to the right of the four tab controls. It is split in
      // turn into tabOra on top and panHtHe below.
      panTopRight = new Panel();
      panTopRight.Dock = DockStyle.Fill;

      tabOra = new TabControl();
      tabOra.Dock = DockStyle.Top;
      tabOra.Height = mClh / 3;
      tabOra.SelectedIndex = 0;
      tabOra.TabIndex = 4;

      splOra = new Splitter();
      splOra.BackColor = Color.Blue;
      splOra.Dock = DockStyle.Top;
      splOra.Height = 2;

      panHtHe = new Panel();
      panHtHe.Dock = DockStyle.Fill;

      tabHe = new TabControl();
      tabHe.Dock = DockStyle.Fill;
      tabHe.SelectedIndex = 0;
      tabHe.TabIndex = 6;

      splHt = new Splitter();
      splHt.BackColor = Color.Blue;
      splHt.Dock = DockStyle.Left;
      splHt.Width = 2;

      tabHt = new TabControl();
      tabHt.Dock = DockStyle.Left;
      tabHt.SelectedIndex = 0;
      tabHt.TabIndex = 5;

      // Multiline lets the pages of this fill control wrap into several rows of tabs, not one
      // scrolling row.
      tabEgyeb = new TabControl();
      tabEgyeb.Dock = DockStyle.Fill;
      tabEgyeb.Multiline = true;
      tabEgyeb.SelectedIndex = 0;
      tabEgyeb.TabIndex = 8;

      splDralaria = new Splitter();
      splDralaria.BackColor = Color.Blue;
      splDralaria.Dock = DockStyle.Left;
      splDralaria.Width = 2;

      tabDralaria = new TabControl();
      tabDralaria.Dock = DockStyle.Left;
      tabDralaria.SelectedIndex = 0;
      tabDralaria.TabIndex = 7;

      // Docking runs panTop, then splTop under it, then panBottom fills the rest. A splitter
      // resizes the control docked just before it, so each splitter must stay right after its
      // control in docking order.
      this.Controls.AddRange(new Control[] { panBottom,splTop,panTop });

      // The last control in each AddRange is docked first. Here tabDralaria goes to the left,
      // splDralaria next to it, and tabEgyeb fills the rest. Keep each splitter directly before
      // the control it resizes in these arrays.
      panBottom.Controls.AddRange(new Control[] { tabEgyeb,splDralaria,tabDralaria});

      // tabHt docks left with splHt beside it, and tabHe fills the rest of panHtHe.
      panHtHe.Controls.AddRange(new Control[] { tabHe,splHt,tabHt});

      // tabOra docks on top with splOra below it, and panHtHe fills the rest of panTopRight.
      panTopRight.Controls.AddRange(new Control[] { panHtHe,splOra,tabOra });

      // Docked in reverse order, this gives the screen order tabTa, tabOk, tabCs, tabTan from left
      // to right, and then panTopRight filling the rest. Each splitter lands just right of the tab
      // control it resizes.
      panTop.Controls.AddRange(new Control[] { 
        panTopRight,splTan,tabTan,splCs,tabCs,splOk,tabOk,splTa,tabTa});
    }

    /// <summary>
    /// Sets all captions through CL.Get with numeric text keys. Compound captions are built by
    /// joining several keys with ": ", "/", "-" or brackets, so one key change can show up in many
    /// places. Run it again after the language changes to refresh the texts.
    /// </summary>
    private void TextHuMindElhInit()
    {
      mnuFile.Text = CL.Get("2616");
      mnuUj.Text = CL.Get("2617");
      mnuMegnyitas.Text = CL.Get("2618");
      mnuImport.Text = CL.Get("2620");
      // Reuses the caption of key 2618 and adds a fixed "-2002" suffix, so this item needs no key
      // of its own.
      mnuImport02.Text = CL.Get("2618") + "-2002";
      mnuImportIskola.Text = CL.Get("2621");
      mnuBezaras.Text = CL.Get("2619");
      mnuMent.Text = CL.Get("2606");
      mnuMentMaskent.Text = CL.Get("2608");
      mnuJegyzet.Text = CL.Get("0898");
      mnuNyomtat.Text = CL.Get("4010");
      mnuKilep.Text = CL.Get("2676");

      mnuAblak.Text = CL.Get("1062");
      mnuVisszarendez.Text = CL.Get("1064");
      mnuBeallitasMent.Text = CL.Get("1058");

      mnuTan.Text = CL.Get("1702");
      // The T-suffixed items get the same captions as the unsuffixed set further down, which is
      // built from the same keys. Change both sets together to keep them matching.
      mnuElhFixT.Text = CL.Get("1800") + ": " + CL.Get("1818") +
        "/" + CL.Get("1813");
      mnuElhDelT.Text = CL.Get("1800") + ": " + CL.Get("1828");

      mnuHtForgatT.Text = CL.Get("1760") + ": " + CL.Get("1818") +
        "/" + CL.Get("1828");
      mnuHeForgatT.Text = CL.Get("1780") + ": " + CL.Get("1818") +
        "/" + CL.Get("1828");

      mnuKerForgatT.Text = CL.Get("1502") + ": " + CL.Get("2544");
      mnuOktForgatT.Text = CL.Get("1506") + ": " + CL.Get("2544");

      mnuNev.Text = CL.Get("1730");
      mnuNevUj.Text = CL.Get("2617");
      mnuNevJav.Text = CL.Get("2304");
      mnuNevDel.Text = CL.Get("2306");
      mnuKeres.Text = CL.Get("1536");
      mnuNevKeres.Text = CL.Get("2404");

      mnuJelInit.Text = CL.Get("1065");
      mnuNevSzabad.Text = CL.Get("1830");

      mnuHelp.Text = CL.Get("1070");
      mnuVerzio.Text = CL.Get("0862");

      mnuTanUj.Text = CL.Get("1702") + ": " + CL.Get("2617");
      mnuTanJav.Text = CL.Get("1702") + ": " + CL.Get("2304");
      mnuTanDel.Text = CL.Get("1702") + ": " + CL.Get("2306");
      mnuKeresTanElhlen.Text = CL.Get("1713");

      mnuElhFix.Text = CL.Get("1800") + ": " + CL.Get("1818") +
        "/" + CL.Get("1813");
      mnuElhDel.Text = CL.Get("1800") + ": " + CL.Get("1828");

      mnuHtForgat.Text = CL.Get("1760") + ": " + CL.Get("1818") +
        "/" + CL.Get("1828");
      mnuHeForgat.Text = CL.Get("1780") + ": " + CL.Get("1818") +
        "/" + CL.Get("1828");

      mnuKerForgat.Text = CL.Get("1502") + ": " + CL.Get("2544");
      mnuOktForgat.Text = CL.Get("1506") + ": " + CL.Get("2544");

      // The R-prefixed items reuse the key 1818/1828 pairing, and the two search items get the
      // same key 1714.
      mnuRNevTilt.Text = CL.Get("1824") + ": " + CL.Get("1818") +
        "/" + CL.Get("1828");
      mnuKeresTanRNev.Text = CL.Get("1714");
      mnuElhFixR.Text = CL.Get("1812");
      mnuElhDelR.Text = CL.Get("1814");
      mnuKeresTanRTan.Text = CL.Get("1714");

      pgOk.Text = CL.Get("1722");
      pgTa.Text = CL.Get("1709");
      pgCs.Text = CL.Get("1742");
      pgHt.Text = CL.Get("1762");
      pgHe.Text = CL.Get("1782");
      pgTan.Text = CL.Get("1704");
      pgOra.Text = CL.Get("1806");
      pgRNev.Text = CL.Get("0024") + "-" + CL.Get("1730");
      pgRTan.Text = CL.Get("0024") + "-" + CL.Get("1710");
      pgRSta.Text = CL.Get("1742");

      // These lines set the column Name, not HeaderText. The names then become localized text, so
      // any code that finds these columns by name string depends on the current language; code
      // that uses the index does not.
      dgvOk.Columns[0].Name = CL.Get("1732");
      dgvOk.Columns[1].Name = CL.Get("1806");
      dgvOk.Columns[2].Name = CL.Get("1063");
      dgvTa.Columns[0].Name = CL.Get("1732");
      dgvTa.Columns[1].Name = CL.Get("1806");
      dgvTa.Columns[2].Name = CL.Get("1063");
      dgvCs.Columns[0].Name = CL.Get("1732");
      dgvCs.Columns[1].Name = CL.Get("1806");
      dgvCs.Columns[2].Name = CL.Get("1063");
      dgvHt.Columns[0].Name = CL.Get("1732");
      dgvHt.Columns[1].Name = CL.Get("1806");
      dgvHt.Columns[2].Name = CL.Get("1063");
      dgvHe.Columns[0].Name = CL.Get("1732");
      dgvHe.Columns[1].Name = CL.Get("1806");
      dgvHe.Columns[2].Name = CL.Get("1063");
      // dgvTan needs at least seven columns and dgvOra at least six. If there are fewer, the
      // indexer throws.
      dgvTan.Columns[0].Name = CL.Get("1102");
      dgvTan.Columns[1].Name = CL.Get("1101");
      dgvTan.Columns[2].Name = CL.Get("1702");
      dgvTan.Columns[3].Name = CL.Get("1720");
      dgvTan.Columns[4].Name = CL.Get("1740");
      dgvTan.Columns[5].Name = CL.Get("1104");
      dgvTan.Columns[6].Name = CL.Get("1063");
      dgvOra.Columns[0].Name = CL.Get("1806");
      dgvOra.Columns[1].Name = CL.Get("1818");
      dgvOra.Columns[2].Name = CL.Get("1760");
      dgvOra.Columns[3].Name = CL.Get("1780");
      dgvOra.Columns[4].Name = CL.Get("1502");
      dgvOra.Columns[5].Name = CL.Get("1506");
      // Column 0 of the three R grids is the row-heading column. The day columns follow from index
      // 1.
      dgvRNev.Columns[0].Name = CL.Get("1801");
      dgvRTan.Columns[0].Name = CL.Get("1801");
      dgvRSta.Columns[0].Name = CL.Get("1801");

      // Fills day columns 1 to 12, so each R grid needs at least 13 columns. Days below CAkt.napDb
      // get CStr.NapTxt(i) and the rest get an empty name. For example, with napDb = 5, columns 1
      // to 5 get day texts and 6 to 12 are blank. If napDb is above 12, only the first twelve days
      // are named.
      for (int i = 0; i < 12; i++)
      {
        if (i < CAkt.napDb)
        {
          dgvRNev.Columns[i + 1].Name = CStr.NapTxt(i);
          dgvRTan.Columns[i + 1].Name = CStr.NapTxt(i);
          dgvRSta.Columns[i + 1].Name = CStr.NapTxt(i);
        }
        else
        {
          // Blank names clear any day text left from an earlier call that used a larger napDb.
          dgvRNev.Columns[i + 1].Name = "";
          dgvRTan.Columns[i + 1].Name = "";
          dgvRSta.Columns[i + 1].Name = "";
        }
      }

      pgNev.Text = CL.Get("1730");
      grbNevTip.Text = CL.Get("4012");
      rdoNevOk.Text = CL.Get("1720");
      rdoNevTa.Text = CL.Get("1708");
      rdoNevCs.Text = CL.Get("1740");
      rdoNevHt.Text = CL.Get("1760");
      rdoNevHe.Text = CL.Get("1780");
      grbNev.Text = CL.Get("2307");
      lblNev.Text = CL.Get("2312");
      butNevUj.Text = CL.Get("2617");
      butNevJav.Text = CL.Get("2304");
      butNevDel.Text = CL.Get("2306");

      pgKap.Text = CL.Get("2402");
      grbKap.Text = CL.Get("1760") + " {" + CL.Get("1782") + "}";
      lblKapOwner.Text = CL.Get("1760");
      lblKapList.Text = CL.Get("2528");
      lblKapMember.Text = CL.Get("1780");
      butKapUj.Text = CL.Get("2540");
      butKapDel.Text = CL.Get("2542");

      pgTanAkt.Text = CL.Get("1702");
      grbTan.Text = CL.Get("2308");
      lblTanOk.Text = CL.Get("1720") + ":";
      lblTanTa.Text = CL.Get("1702") + ":";
      lblTanCs.Text = CL.Get("1740") + ":";
      lblTanOraSzam.Text = CL.Get("1806") + ":";
      butTanUj.Text = CL.Get("2617");
      butTanJav.Text = CL.Get("2304");
      butTanDel.Text = CL.Get("2306");
      butTanAblInit.Text = CL.Get("0060");

      pgTanCsat.Text = CL.Get("2540");
      grbCsat.Text = CL.Get("2502");
      lblCsat.Text = CL.Get("2528") + ":";
      butCsatStart.Text = CL.Get("2548");
      butCsatNext.Text = CL.Get("1818");
      butCsatCsere.Text = CL.Get("2544");
      butCsatDel.Text = CL.Get("2542");

      pgDb.Text = CL.Get("3003");
      grbDbElh.Text = CL.Get("1814");
      grbDbTilt.Text = CL.Get("3006");
      grbDbIgeny.Text = CL.Get("1838");
      butDbKarbantart.Text = CL.Get("3024");
      butDbRendben.Text = CL.Get("0062");
      butDbMegse.Text = CL.Get("0060");
      chkDbElhFel.Text = CL.Get("1834");
      chkDbElhFelFix.Text = CL.Get("1836");
      chkDbForgasszam.Text = CL.Get("3004");
      chkDbTiltOk.Text = CL.Get("1724");
      chkDbTiltTa.Text = CL.Get("1706");
      chkDbTiltCs.Text = CL.Get("1744");
      chkDbTiltHe.Text = CL.Get("1784");
      chkDbKerHt.Text = CL.Get("1764");
      chkDbKerHe.Text = CL.Get("1784");
      chkDbKerOra.Text = CL.Get("1504");
      chkDbKerOkt.Text = CL.Get("1840");

      pgGep.Text = CL.Get("3002");
      grbGep.Text = CL.Get("3002") + ": " + CL.Get("1066");
      chkGepNev.Text = CL.Get("3052");
      chkGepPer.Text = CL.Get("3054");
      chkGepHetiDb.Text = CL.Get("3050");
      chkGepDebug.Text = CL.Get("3010");
      chkGepCsDbMax.Text = CL.Get("1747") + ": ";
      chkGepStopDb.Text = CL.Get("3056"); 
      // The message label starts empty here, so this method does not set its text from a key.
      lblGepUzen.Text = "";
      butGepFuttat.Text = CL.Get("3008");

      pgPr.Text = CL.Get("4010");
      grbPrMitIr.Text = CL.Get("4001");
      rdoPrLap.Text = CL.Get("4002");
      rdoPrSor.Text = CL.Get("4003");
      rdoPrTan.Text = CL.Get("1704");
      rdoPrFel.Text = CL.Get("1862");
      rdoPrNev.Text = CL.Get("1732") + "[" + CL.Get("1804") + "]";
      rdoPrKap.Text = CL.Get("2402");
      rdoPrTilt.Text = CL.Get("1824");
      rdoPrService.Text = CL.Get("4044");

      grbPrDralariaTip.Text = CL.Get("4012");
      rdoPrOk.Text = CL.Get("1720");
      rdoPrTa.Text = CL.Get("1708");
      rdoPrCs.Text = CL.Get("1740");
      rdoPrHe.Text = CL.Get("1780");

      grbPrNapOra.Text = CL.Get("4022");
      lblPrNapK.Text = CL.Get("4023");
      lblPrNapZ.Text = CL.Get("4024");
      lblPrOraK.Text = CL.Get("4025");
      lblPrOraZ.Text = CL.Get("4026");
      butPrMegse.Text = CL.Get("0060");
      butPrRendben.Text = CL.Get("0062");

      pgInit.Text = CL.Get("1066");
      grbNapDb.Text = CL.Get("2722");
      // The numbers 5, 6 and 10 are joined to the text in code, and only the unit word comes from
      // a key. They match the three radio buttons built in PageInitSzerkeszt.
      rdoNapDb5.Text = "5 " + CL.Get("2724");
      rdoNapDb6.Text = "6 " + CL.Get("2724");
      rdoNapDb10.Text = "10 " + CL.Get("2724");
      // Key 0024 in these captions is also the prefix of the pgRNev and pgRTan page titles. So the
      // R grid rows here line up with those pages.
      grbGrid.Text = CL.Get("0024") + ": " + CL.Get("4031") +
        ": " + CL.Get("4033");
      lblGridFej1.Text = CL.Get("4035");
      lblGridFej2.Text = CL.Get("4035") + ": " + CL.Get("4032");
      lblGridFej3.Text = CL.Get("4034");
      lblGridFej4.Text = CL.Get("0024") + "-" + CL.Get("1730") + ":";
      lblGridFej5.Text = CL.Get("0024") + "-" + CL.Get("1710") + ":";
      lblGridFej6.Text = CL.Get("1742") + ":";

      pgNaplo.Text = CL.Get("1076");
      pgJegyzet.Text = CL.Get("0898");
      pgDocu.Text = CL.Get("1068");
    }

    /// <summary>
    /// Builds the settings page. It has a day-count group with three radio buttons and a grid
    /// group. The grid group is a table with three rows, one each for the RNev, RTan and RSta
    /// grids, and three columns: a height text box, a check box and a width text box. Captions are
    /// left to TextHuMindElhInit, so call this first.
    /// </summary>
    public void PageInitSzerkeszt()
    {
      grbNapDb = new GroupBox();
      grbNapDb.Location = new Point(20, 20);
      grbNapDb.Size = new Size(120, 98);
      grbNapDb.TabStop = false;
      pgInit.Controls.Add(grbNapDb);

      // The three radio buttons share grbNapDb as their parent, so checking one unchecks the
      // others.
      rdoNapDb5 = new RadioButton();
      rdoNapDb5.Location = new Point(10, 24);
      rdoNapDb5.Size = new Size(100, 16);
      rdoNapDb5.TabIndex = 0;
      // All radio buttons and check boxes here share Button_Click, and every text box shares
      // Text_Leave. So the handlers must tell the controls apart by sender.
      rdoNapDb5.Click += new EventHandler(Button_Click);
      grbNapDb.Controls.Add(rdoNapDb5);

      rdoNapDb6 = new RadioButton();
      rdoNapDb6.Location = new Point(10, 48);
      rdoNapDb6.Size = new Size(100, 16);
      rdoNapDb6.TabIndex = 1;
      rdoNapDb6.Click += new EventHandler(Button_Click);
      grbNapDb.Controls.Add(rdoNapDb6);

      rdoNapDb10 = new RadioButton();
      rdoNapDb10.Location = new Point(10, 72);
      rdoNapDb10.Size = new Size(100, 16);
      rdoNapDb10.TabIndex = 2;
      rdoNapDb10.Click += new EventHandler(Button_Click);
      grbNapDb.Controls.Add(rdoNapDb10);

      grbGrid = new GroupBox();
      grbGrid.Location = new Point(160, 20);
      grbGrid.Size = new Size(450, 122);
      grbGrid.TabStop = false;
      pgInit.Controls.Add(grbGrid);

      // Labels 1 to 3 are column headings at x 120, 230 and 340, above the height boxes, the check
      // boxes and the width boxes.
      lblGridFej1 = new Label();
      lblGridFej1.Location = new Point(120, 24);
      lblGridFej1.Size = new Size(100, 16);
      lblGridFej1.TextAlign = ContentAlignment.MiddleLeft;
      grbGrid.Controls.Add(lblGridFej1);

      lblGridFej2 = new Label();
      lblGridFej2.Location = new Point(230, 24);
      lblGridFej2.Size = new Size(100, 16);
      lblGridFej2.TextAlign = ContentAlignment.MiddleLeft;
      grbGrid.Controls.Add(lblGridFej2);

      lblGridFej3 = new Label();
      lblGridFej3.Location = new Point(340, 24);
      lblGridFej3.Size = new Size(100, 16);
      lblGridFej3.TextAlign = ContentAlignment.MiddleLeft;
      grbGrid.Controls.Add(lblGridFej3);

      // Labels 4 to 6 are right-aligned row headings at x 10. They line up with the rows at y 48,
      // 72 and 96.
      lblGridFej4 = new Label();
      lblGridFej4.Location = new Point(10, 48);
      lblGridFej4.Size = new Size(100, 16);
      lblGridFej4.TextAlign = ContentAlignment.MiddleRight;
      grbGrid.Controls.Add(lblGridFej4);

      lblGridFej5 = new Label();
      lblGridFej5.Location = new Point(10, 72);
      lblGridFej5.Size = new Size(100, 16);
      lblGridFej5.TextAlign = ContentAlignment.MiddleRight;
      grbGrid.Controls.Add(lblGridFej5);

      lblGridFej6 = new Label();
      lblGridFej6.Location = new Point(10, 96);
      lblGridFej6.Size = new Size(100, 16);
      lblGridFej6.TextAlign = ContentAlignment.MiddleRight;
      grbGrid.Controls.Add(lblGridFej6);

      // Text boxes start empty and are only read on Leave, so a value is not handled until focus
      // moves away from the box.
      txtGridRNevH = new TextBox();
      txtGridRNevH.Location = new Point(120, 48);
      txtGridRNevH.Size = new Size(40, 24);
      // TabIndex 3 to 11 runs down the height column first, then down the check boxes, then down
      // the widths, not row by row.
      txtGridRNevH.TabIndex = 3;
      txtGridRNevH.Text = "";
      txtGridRNevH.WordWrap = false;
      txtGridRNevH.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRNevH);

      txtGridRTanH = new TextBox();
      txtGridRTanH.Location = new Point(120, 72);
      txtGridRTanH.Size = new Size(40, 24);
      txtGridRTanH.TabIndex = 4;
      txtGridRTanH.Text = "";
      txtGridRTanH.WordWrap = false;
      txtGridRTanH.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRTanH);

      txtGridRStaH = new TextBox();
      txtGridRStaH.Location = new Point(120, 96);
      txtGridRStaH.Size = new Size(40, 24);
      txtGridRStaH.TabIndex = 5;
      txtGridRStaH.Text = "";
      txtGridRStaH.WordWrap = false;
      txtGridRStaH.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRStaH);

      chkGridRNevH = new CheckBox();
      chkGridRNevH.Location = new Point(250, 48);
      chkGridRNevH.Size = new Size(40, 16);
      chkGridRNevH.TabIndex = 6;
      chkGridRNevH.Click += new EventHandler(Button_Click);
      grbGrid.Controls.Add(chkGridRNevH);

      chkGridRTanH = new CheckBox();
      chkGridRTanH.Location = new Point(250, 72);
      chkGridRTanH.Size = new Size(40, 16);
      chkGridRTanH.TabIndex = 7;
      chkGridRTanH.Click += new EventHandler(Button_Click);
      grbGrid.Controls.Add(chkGridRTanH);

      chkGridRStaH = new CheckBox();
      chkGridRStaH.Location = new Point(250, 96);
      chkGridRStaH.Size = new Size(40, 16);
      chkGridRStaH.TabIndex = 8;
      chkGridRStaH.Click += new EventHandler(Button_Click);
      grbGrid.Controls.Add(chkGridRStaH);

      txtGridRNevW = new TextBox();
      txtGridRNevW.Location = new Point(340, 48);
      txtGridRNevW.Size = new Size(40, 24);
      txtGridRNevW.TabIndex = 9;
      txtGridRNevW.Text = "";
      txtGridRNevW.WordWrap = false;
      txtGridRNevW.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRNevW);

      txtGridRTanW = new TextBox();
      txtGridRTanW.Location = new Point(340, 72);
      txtGridRTanW.Size = new Size(40, 24);
      txtGridRTanW.TabIndex = 10;
      txtGridRTanW.Text = "";
      txtGridRTanW.WordWrap = false;
      txtGridRTanW.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRTanW);

      txtGridRStaW = new TextBox();
      txtGridRStaW.Location = new Point(340, 96);
      txtGridRStaW.Size = new Size(40, 24);
      txtGridRStaW.TabIndex = 11;
      txtGridRStaW.Text = "";
      txtGridRStaW.WordWrap = false;
      txtGridRStaW.Leave += new EventHandler(Text_Leave);
      grbGrid.Controls.Add(txtGridRStaW);
    }

    /// <summary>
    /// Fills pgNaplo with one read-only, word-wrapping text box. Leaving it out of the tab order
    /// keeps keyboard focus on the working controls.
    /// </summary>
    public void PageNaploSzerkeszt()
    {
      txtNaplo = new TextBox();
      txtNaplo.Dock = DockStyle.Fill;
      txtNaplo.Multiline = true;
      txtNaplo.WordWrap = true;
      txtNaplo.ScrollBars = ScrollBars.Both;
      txtNaplo.ReadOnly = true;
      txtNaplo.TabStop = false;
      txtNaplo.Text = "";
      pgNaplo.Controls.Add(txtNaplo);
    }

    /// <summary>
    /// Unlike the log and document boxes, this note box is not read-only, so the user can type into
    /// it.
    /// </summary>
    public void PageJegyzetSzerkeszt()
    {
      txtJegyzet = new TextBox();
      txtJegyzet.Dock = DockStyle.Fill;
      txtJegyzet.Multiline = true;
      txtJegyzet.WordWrap = true;
      txtJegyzet.ScrollBars = ScrollBars.Both;
      txtJegyzet.TabStop = false;
      txtJegyzet.Text = "";
      pgJegyzet.Controls.Add(txtJegyzet);
    }

    /// <summary>
    /// Fills pgDocu with a read-only, scrollable text box for display text, shown the same way as
    /// the log page.
    /// </summary>
    public void PageDocuSzerkeszt()
    {
      txtDoku = new TextBox();
      txtDoku.Dock = DockStyle.Fill;
      txtDoku.Multiline = true;
      txtDoku.WordWrap = true;
      txtDoku.ScrollBars = ScrollBars.Both;
      txtDoku.ReadOnly = true;
      txtDoku.TabStop = false;
      txtDoku.Text = "";
      pgDocu.Controls.Add(txtDoku);
    }
  }

}

#endregion
