/*
 * Builds the program's main window: a maximized MDI container whose constructor creates every
 * panel, tab page, grid, text box and menu through a fixed sequence of helper calls. After the
 * pages come the menus, then the text and control setup steps. FoMenuLetrehoz creates the six
 * top-level menus and their drop-downs, and sends every leaf item's Click to one shared
 * Menu_Click. The control fields, many of them public, let other classes reach grids, text boxes
 * and menu items directly. Closing asks CFile06.Kilep whether the window may close, and Main runs
 * one FormVez on a single-threaded apartment thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace torvaDex
{
    public partial class FormVez : System.Windows.Forms.Form
	{
        #region Komponens
        /// <summary>
        /// The status strip and menu fields are public so code outside the form can read or change
        /// them. The menu fields stay null until FoMenuLetrehoz assigns them, and the constructor
        /// calls it only after every page builder has run, so page setup code that reached a menu
        /// field would find null.
        /// </summary>
        public System.Windows.Forms.StatusStrip mnuRow;
        public System.Windows.Forms.ToolStripStatusLabel mnuLabel;
        public System.Windows.Forms.MenuStrip foMenu;
        public System.Windows.Forms.ToolStripMenuItem mnuFile;
        public System.Windows.Forms.ToolStripMenuItem mnuUj;
        public System.Windows.Forms.ToolStripMenuItem mnuMegnyitas;
        public System.Windows.Forms.ToolStripMenuItem mnuImport;
        /// <summary>
        /// mnuImport02 and mnuImportIskola do not sit in the File drop-down itself; FoMenuLetrehoz
        /// puts them in a second-level drop-down under mnuImport.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem mnuImport02;
        public System.Windows.Forms.ToolStripMenuItem mnuImportIskola;
        public System.Windows.Forms.ToolStripMenuItem mnuBezaras;
        public System.Windows.Forms.ToolStripMenuItem mnuMent;
        public System.Windows.Forms.ToolStripMenuItem mnuMentMaskent;
        public System.Windows.Forms.ToolStripMenuItem mnuJegyzet;
        public System.Windows.Forms.ToolStripMenuItem mnuNyomtat;
        public System.Windows.Forms.ToolStripMenuItem mnuBetutipus;
        public System.Windows.Forms.ToolStripMenuItem mnuNyomtatobeallitas;
        public System.Windows.Forms.ToolStripMenuItem mnuKilep;
        /// <summary>
        /// Separator fields are only added to drop-downs and never get a Click handler, so they
        /// carry no command and Menu_Click never sees them as sender.
        /// </summary>
        public System.Windows.Forms.ToolStripSeparator mnuF1;
        public System.Windows.Forms.ToolStripSeparator mnuF2;
        public System.Windows.Forms.ToolStripSeparator mnuF3;
        /// <summary>
        /// The fields ending in T are the items FoMenuLetrehoz places in the mnuTan drop-down, each
        /// with a Ctrl shortcut and the shared Menu_Click handler.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem mnuTan;
        public System.Windows.Forms.ToolStripMenuItem mnuElhFixT;
        public System.Windows.Forms.ToolStripMenuItem mnuElhDelT;
        public System.Windows.Forms.ToolStripMenuItem mnuHeForgatT;
        public System.Windows.Forms.ToolStripMenuItem mnuHtForgatT;
        public System.Windows.Forms.ToolStripMenuItem mnuKerForgatT;
        public System.Windows.Forms.ToolStripMenuItem mnuOktForgatT;
        public System.Windows.Forms.ToolStripSeparator mnuT1;
        public System.Windows.Forms.ToolStripSeparator mnuT2;
        public System.Windows.Forms.ToolStripMenuItem mnuNev;
        public System.Windows.Forms.ToolStripMenuItem mnuNevUj;
        public System.Windows.Forms.ToolStripMenuItem mnuNevJav;
        public System.Windows.Forms.ToolStripMenuItem mnuNevDel;
        public System.Windows.Forms.ToolStripMenuItem mnuKeres;
        public System.Windows.Forms.ToolStripMenuItem mnuNevKeres;
        public System.Windows.Forms.ToolStripMenuItem mnuJelInit;
        public System.Windows.Forms.ToolStripMenuItem mnuNevSzabad;
        public System.Windows.Forms.ToolStripSeparator mnuK1;
        public System.Windows.Forms.ToolStripMenuItem mnuAblak;
        public System.Windows.Forms.ToolStripMenuItem mnuVisszarendez;
        public System.Windows.Forms.ToolStripMenuItem mnuBeallitasMent;
        public System.Windows.Forms.ToolStripMenuItem mnuHelp;
        public System.Windows.Forms.ToolStripMenuItem mnuVerzio;
        public System.Windows.Forms.ToolStripMenuItem mnuTanUj;
        public System.Windows.Forms.ToolStripMenuItem mnuTanJav;
        public System.Windows.Forms.ToolStripMenuItem mnuTanDel;
        public System.Windows.Forms.ToolStripMenuItem mnuKeresTanElhlen;
        public System.Windows.Forms.ToolStripSeparator mnuTanV1;
        /// <summary>
        /// These fields share base names with the T-suffixed Tan items and add R-suffixed variants;
        /// FoMenuLetrehoz assigns none of them, so their value depends on what other code stores in
        /// them.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem mnuElhFix;
        public System.Windows.Forms.ToolStripMenuItem mnuElhDel;
        public System.Windows.Forms.ToolStripMenuItem mnuHeForgat;
        public System.Windows.Forms.ToolStripMenuItem mnuHtForgat;
        public System.Windows.Forms.ToolStripMenuItem mnuKerForgat;
        public System.Windows.Forms.ToolStripMenuItem mnuOktForgat;
        public System.Windows.Forms.ToolStripSeparator mnuO1;
        public System.Windows.Forms.ToolStripSeparator mnuO2;
        public System.Windows.Forms.ToolStripMenuItem mnuRNevTilt;
        public System.Windows.Forms.ToolStripMenuItem mnuKeresTanRNev;
        public System.Windows.Forms.ToolStripMenuItem mnuElhFixR;
        public System.Windows.Forms.ToolStripMenuItem mnuElhDelR;
        public System.Windows.Forms.ToolStripMenuItem mnuKeresTanRTan;

        /// <summary>
        /// Layout containers for the window body: panTop and panBottom with splTop between them.
        /// The remaining splitters have suffixes that match the tab controls declared below.
        /// </summary>
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Splitter splTop;
        private System.Windows.Forms.Panel panBottom;

        private System.Windows.Forms.Panel panTopRight;
        private System.Windows.Forms.Panel panHtHe;
        private System.Windows.Forms.Splitter splDralaria;
        private System.Windows.Forms.Splitter splHt;
        private System.Windows.Forms.Splitter splOra;
        private System.Windows.Forms.Splitter splTan;
        private System.Windows.Forms.Splitter splCs;
        private System.Windows.Forms.Splitter splTa;
        private System.Windows.Forms.Splitter splOk;

        /// <summary>
        /// Each grid area follows one pattern: a private TabControl with one private TabPage,
        /// holding a public TextBox and a public DataGridView. Callers outside the form reach only
        /// the text box and grid, not the tab structure.
        /// </summary>
        private System.Windows.Forms.TabControl tabOk;
        private System.Windows.Forms.TabPage pgOk;
        public System.Windows.Forms.TextBox txtOk;
        public System.Windows.Forms.DataGridView dgvOk;
        private System.Windows.Forms.TabControl tabTa;
        private System.Windows.Forms.TabPage pgTa;
        public System.Windows.Forms.TextBox txtTa;
        public System.Windows.Forms.DataGridView dgvTa;
        private System.Windows.Forms.TabControl tabCs;
        private System.Windows.Forms.TabPage pgCs;
        public System.Windows.Forms.TextBox txtCs;
        public System.Windows.Forms.DataGridView dgvCs;
        private System.Windows.Forms.TabControl tabHt;
        private System.Windows.Forms.TabPage pgHt;
        public System.Windows.Forms.TextBox txtHt;
        public System.Windows.Forms.DataGridView dgvHt;
        private System.Windows.Forms.TabControl tabHe;
        private System.Windows.Forms.TabPage pgHe;
        public System.Windows.Forms.TextBox txtHe;
        public System.Windows.Forms.DataGridView dgvHe;
        private System.Windows.Forms.TabControl tabTan;
        private System.Windows.Forms.TabPage pgTan;
        public System.Windows.Forms.TextBox txtTan;
        public System.Windows.Forms.DataGridView dgvTan;
        private System.Windows.Forms.TabControl tabOra;
        private System.Windows.Forms.TabPage pgOra;
        public System.Windows.Forms.TextBox txtOra;
        public System.Windows.Forms.DataGridView dgvOra;

        /// <summary>
        /// tabDralaria is the one grid tab control with three pages, RNev, RTan and RSta. The
        /// constructor builds and then fills each page in that order.
        /// </summary>
        private System.Windows.Forms.TabControl tabDralaria;
        private System.Windows.Forms.TabPage pgRNev;
        public System.Windows.Forms.TextBox txtRNev;
        public System.Windows.Forms.DataGridView dgvRNev;
        private System.Windows.Forms.TabPage pgRTan;
        public System.Windows.Forms.TextBox txtRTan;
        public System.Windows.Forms.DataGridView dgvRTan;
        private System.Windows.Forms.TabPage pgRSta;
        public System.Windows.Forms.TextBox txtRSta;
        public System.Windows.Forms.DataGridView dgvRSta;

        #endregion Komponens

        #region Crud Ablak - Nev

        /// <summary>
        /// Controls for the Nev editing page. The five radio buttons carry the same suffixes as
        /// five of the grid tabs, Ok, Ta, Cs, Ht and He. A text box with its label and three
        /// buttons complete the page. All of these fields are private.
        /// </summary>
        private System.Windows.Forms.TabPage pgNev;
        private System.Windows.Forms.GroupBox grbNevTip;
        private System.Windows.Forms.RadioButton rdoNevOk;
        private System.Windows.Forms.RadioButton rdoNevTa;
        private System.Windows.Forms.RadioButton rdoNevCs;
        private System.Windows.Forms.RadioButton rdoNevHt;
        private System.Windows.Forms.RadioButton rdoNevHe;
        private System.Windows.Forms.GroupBox grbNev;
        private System.Windows.Forms.TextBox txtNev;
        private System.Windows.Forms.Label lblNev;
        private System.Windows.Forms.Button butNevUj;
        private System.Windows.Forms.Button butNevJav;
        private System.Windows.Forms.Button butNevDel;

        #endregion Crud Ablak - Nev

        #region Crud Ablak - Kap

        /// <summary>
        /// Controls for the Kap page: owner and member text boxes, each with a label, a list box
        /// with its own label, and two buttons. The fields are private, so only the form's own code
        /// fills or reads them.
        /// </summary>
        private System.Windows.Forms.TabPage pgKap;
        private System.Windows.Forms.GroupBox grbKap;
        private System.Windows.Forms.Label lblKapOwner;
        private System.Windows.Forms.Label lblKapList;
        private System.Windows.Forms.Label lblKapMember;
        private System.Windows.Forms.TextBox txtKapOwner;
        private System.Windows.Forms.TextBox txtKapMember;
        private System.Windows.Forms.ListBox lstKap;
        private System.Windows.Forms.Button butKapUj;
        private System.Windows.Forms.Button butKapDel;

        #endregion Crud Ablak - Kap

        #region Crud Ablak - TanAkt

        /// <summary>
        /// Controls for the TanAkt page. Each of the four text boxes is paired with a label of the
        /// same suffix (Ok, Ta, Cs, OraSzam), and there are four buttons.
        /// </summary>
        private System.Windows.Forms.TabPage pgTanAkt;
        private System.Windows.Forms.GroupBox grbTan;
        private System.Windows.Forms.Label lblTanOk;
        private System.Windows.Forms.Label lblTanTa;
        private System.Windows.Forms.Label lblTanCs;
        private System.Windows.Forms.Label lblTanOraSzam;
        private System.Windows.Forms.TextBox txtTanOk;
        private System.Windows.Forms.TextBox txtTanTa;
        private System.Windows.Forms.TextBox txtTanCs;
        private System.Windows.Forms.TextBox txtTanOraSzam;
        private System.Windows.Forms.Button butTanUj;
        private System.Windows.Forms.Button butTanJav;
        private System.Windows.Forms.Button butTanDel;
        private System.Windows.Forms.Button butTanAblInit;

        #endregion Crud Ablak - TanAkt

        #region Crud Ablak - Csat

        /// <summary>
        /// Controls for the Csat page: a labelled list box and four buttons acting on it.
        /// </summary>
        private System.Windows.Forms.TabPage pgTanCsat;
        private System.Windows.Forms.GroupBox grbCsat;
        private System.Windows.Forms.Label lblCsat;
        private System.Windows.Forms.ListBox lstCsat;
        private System.Windows.Forms.Button butCsatStart;
        private System.Windows.Forms.Button butCsatNext;
        private System.Windows.Forms.Button butCsatCsere;
        private System.Windows.Forms.Button butCsatDel;

        #endregion Crud Ablak - Csat

        #region Kiir01 Ablak - Db

        /// <summary>
        /// Controls for the Db page: three group boxes of check boxes and three buttons. WinForms
        /// check boxes are independent of each other, so any combination within a group box can be
        /// set at once, unlike the radio buttons on other pages.
        /// </summary>
        private System.Windows.Forms.TabPage pgDb;
        private System.Windows.Forms.GroupBox grbDbElh;
        private System.Windows.Forms.CheckBox chkDbElhFel;
        private System.Windows.Forms.CheckBox chkDbElhFelFix;
        private System.Windows.Forms.CheckBox chkDbForgasszam;
        private System.Windows.Forms.GroupBox grbDbTilt;
        private System.Windows.Forms.CheckBox chkDbTiltOk;
        private System.Windows.Forms.CheckBox chkDbTiltTa;
        private System.Windows.Forms.CheckBox chkDbTiltCs;
        private System.Windows.Forms.CheckBox chkDbTiltHe;
        private System.Windows.Forms.GroupBox grbDbIgeny;
        private System.Windows.Forms.CheckBox chkDbKerHt;
        private System.Windows.Forms.CheckBox chkDbKerHe;
        private System.Windows.Forms.CheckBox chkDbKerOra;
        private System.Windows.Forms.CheckBox chkDbKerOkt;
        private System.Windows.Forms.Button butDbKarbantart;
        private System.Windows.Forms.Button butDbRendben;
        private System.Windows.Forms.Button butDbMegse;

        #endregion Kiir01 Ablak - Db

        #region Kiir02 Ablak - Gep

        /// <summary>
        /// Controls for the Gep page. chkGepCsDbMax and chkGepStopDb each have a text box with the
        /// same suffix beside them. A progress bar, a message label and one button complete the
        /// page.
        /// </summary>
        private System.Windows.Forms.TabPage pgGep;
        private System.Windows.Forms.GroupBox grbGep;
        private System.Windows.Forms.CheckBox chkGepNev;
        private System.Windows.Forms.CheckBox chkGepPer;
        private System.Windows.Forms.CheckBox chkGepHetiDb;
        private System.Windows.Forms.CheckBox chkGepDebug;
        private System.Windows.Forms.CheckBox chkGepCsDbMax;
        private System.Windows.Forms.TextBox txtGepCsDbMax;
        private System.Windows.Forms.CheckBox chkGepStopDb;
        private System.Windows.Forms.TextBox txtGepStopDb;
        private System.Windows.Forms.ProgressBar pBarGep;
        private System.Windows.Forms.Label lblGepUzen;
        private System.Windows.Forms.Button butGepFuttat;

        #endregion Kiir02 Ablak - Gep

        #region Kiir03 Ablak - Pr

        /// <summary>
        /// Controls for the Pr page: two radio-button groups, eight choices under grbPrMitIr and
        /// four under grbPrDralariaTip. They are followed by four labelled text boxes under
        /// grbPrNapOra and two buttons.
        /// </summary>
        private System.Windows.Forms.TabPage pgPr;
        private System.Windows.Forms.GroupBox grbPrMitIr;
        private System.Windows.Forms.RadioButton rdoPrLap;
        private System.Windows.Forms.RadioButton rdoPrSor;
        private System.Windows.Forms.RadioButton rdoPrTan;
        private System.Windows.Forms.RadioButton rdoPrFel;
        private System.Windows.Forms.RadioButton rdoPrNev;
        private System.Windows.Forms.RadioButton rdoPrKap;
        private System.Windows.Forms.RadioButton rdoPrTilt;
        private System.Windows.Forms.RadioButton rdoPrService;
        private System.Windows.Forms.GroupBox grbPrDralariaTip;
        private System.Windows.Forms.RadioButton rdoPrOk;
        private System.Windows.Forms.RadioButton rdoPrTa;
        private System.Windows.Forms.RadioButton rdoPrCs;
        private System.Windows.Forms.RadioButton rdoPrHe;
        private System.Windows.Forms.GroupBox grbPrNapOra;
        private System.Windows.Forms.Label lblPrNapK;
        private System.Windows.Forms.Label lblPrNapZ;
        private System.Windows.Forms.Label lblPrOraK;
        private System.Windows.Forms.Label lblPrOraZ;
        private System.Windows.Forms.TextBox txtPrNapK;
        private System.Windows.Forms.TextBox txtPrNapZ;
        private System.Windows.Forms.TextBox txtPrOraK;
        private System.Windows.Forms.TextBox txtPrOraZ;
        private System.Windows.Forms.Button butPrRendben;
        private System.Windows.Forms.Button butPrMegse;

        #endregion Kiir03 Ablak - pr

        #region Kiir04 Ablak - Init

        /// <summary>
        /// Controls for the Init page. rdoNapDb5, rdoNapDb6 and rdoNapDb10 sit under one group box.
        /// Under grbGrid, six header labels stand over three rows, one each for the RNev, RTan and
        /// RSta suffixes. Each row has an H text box, an H check box and a W text box.
        /// </summary>
        private System.Windows.Forms.TabPage pgInit;
        private System.Windows.Forms.GroupBox grbNapDb;
        private System.Windows.Forms.RadioButton rdoNapDb5;
        private System.Windows.Forms.RadioButton rdoNapDb6;
        private System.Windows.Forms.RadioButton rdoNapDb10;
        private System.Windows.Forms.GroupBox grbGrid;
        private System.Windows.Forms.Label lblGridFej1;
        private System.Windows.Forms.Label lblGridFej2;
        private System.Windows.Forms.Label lblGridFej3;
        private System.Windows.Forms.Label lblGridFej4;
        private System.Windows.Forms.Label lblGridFej5;
        private System.Windows.Forms.Label lblGridFej6;
        private System.Windows.Forms.TextBox txtGridRNevH;
        private System.Windows.Forms.TextBox txtGridRTanH;
        private System.Windows.Forms.TextBox txtGridRStaH;
        private System.Windows.Forms.CheckBox chkGridRNevH;
        private System.Windows.Forms.CheckBox chkGridRTanH;
        private System.Windows.Forms.CheckBox chkGridRStaH;
        private System.Windows.Forms.TextBox txtGridRNevW;
        private System.Windows.Forms.TextBox txtGridRTanW;
        private System.Windows.Forms.TextBox txtGridRStaW;

        #endregion Kiir04 Ablak - inicializalas

        #region Jelzes Textbox

        /// <summary>
        /// tabEgyeb holds the three pages whose public text boxes, txtNaplo, txtJegyzet and
        /// txtDoku, other classes can write to.
        /// </summary>
        private System.Windows.Forms.TabControl tabEgyeb;
        
        private System.Windows.Forms.TabPage pgNaplo;
        public System.Windows.Forms.TextBox txtNaplo;

        private System.Windows.Forms.TabPage pgJegyzet;
        public System.Windows.Forms.TextBox txtJegyzet;

        private System.Windows.Forms.TabPage pgDocu;
        public System.Windows.Forms.TextBox txtDoku;

        #endregion Jelzes Textbox

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the whole window in one pass. The order of calls below is the only sequencing in
        /// the constructor, so a step that uses a control must come after the call that creates it.
        /// </summary>
        public FormVez()
		{
			// AutoScaleBaseSize is the older font-based scaling setting. WinForms compares 5 by 13
			// with the size of the current font to decide how far to scale the controls.
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Because WindowState is set to Maximized just below, 1028 by 509 only matters once
			// the user restores the window from maximized.
			ClientSize = new System.Drawing.Size(1028, 509);
            // As an MDI container, the form's client area can host child forms, which open inside
            // it rather than as separate top-level windows.
            IsMdiContainer = true;
			Name = "FormVez";
			Text = "FormVez";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			// Closing is raised on every way of closing this window, such as the title-bar button
			// or a call to Close, so FormVez_Closing runs each time.
			Closing += new System.ComponentModel.CancelEventHandler(FormVez_Closing);
            // ParamStartInit is the first call. None of the control fields above has been assigned
            // by this constructor yet.
            CAkt.ParamStartInit();
            KeretSzerkeszt();
            // KeretSzerkeszt and TabPageMindLetrehoz run before every Page builder below.
            TabPageMindLetrehoz();

            // The editing and option pages are set up first, then the log, note and doc pages, and
            // after them the grid pages.
            PageNevSzerkeszt();
            PageKapSzerkeszt();
            PageTanAktSzerkeszt();
            PageCsatSzerkeszt();
            PageDbSzerkeszt();
            PageGepSzerkeszt();
            PagePrSzerkeszt();
            PageInitSzerkeszt();
            PageNaploSzerkeszt();
            PageJegyzetSzerkeszt();
            PageDocuSzerkeszt();

            // Grid pages are set up in the order Ok, Ta, Cs, Ht, He, Tan, Ora, then the three
            // pages of tabDralaria.
            PageOkSzerkeszt();
            PageTaSzerkeszt();
            PageCsSzerkeszt();
            PageHtSzerkeszt();
            PageHeSzerkeszt();
            PageTanSzerkeszt();
            PageOraSzerkeszt();
            PageRNevSzerkeszt();
            // Each Kiir call sits directly after the Page call with the same suffix, so it runs
            // only once that page's setup has finished.
            KiirRNev();
            PageRTanSzerkeszt();
            KiirRTan();
            PageRStaSzerkeszt();
            KiirRSta();

            // TableNev2002Make runs after every page has been set up and before either menu is
            // created.
            CDb.TableNev2002Make();
            
            // Menus are created only here, after all pages exist. Any step above that touched a
            // menu field would still see null.
            FoMenuLetrehoz();
            CMenuLetrehoz();

            // From here on every menu field set in FoMenuLetrehoz holds an item, so the init and
            // clear steps below may use them.
            CAkt.KivMindInit();
            TextHuMindElhInit();
            TextMindClear();
            TextEgyebClear();
           
            // ParamInit, MegnyitSizeAdat and ControlMindSet run last, after every control, menu
            // and text step above.
            CAkt.ParamInit();
            MegnyitSizeAdat();
            ControlMindSet();
        }

        /// <summary>
        /// Program lezárásakor fut le.
        /// Ha minden param ok akkor e.Cancel = false; azaz ablak bezárul.
        /// </summary>
        private void FormVez_Closing(object s, System.ComponentModel.CancelEventArgs e)
      {
         // Kilep's result alone decides the outcome: true leaves Cancel false and the close
         // proceeds, while false sets Cancel and the window stays open.
         if (CFile06.Kilep()) e.Cancel = false;  else e.Cancel = true;
      }

        /// <summary>
        /// WinForms requires the UI thread to be a single-threaded apartment for COM-based features
        /// such as the clipboard, drag and drop and the common dialogs.
        /// </summary>
        [System.STAThread]
        private static void Main()
        {
            // The FormVez constructor runs to the end, building every control and menu, before Run
            // shows the form and starts the message loop. Run returns once that form has closed.
            System.Windows.Forms.Application.Run(new FormVez());
        }

        #region FoMenu

        /// <summary>
        /// Builds the main menu strip with six top-level menus. Every leaf item is wired to the
        /// shared Menu_Click, so that handler must tell items apart by sender. The strip is kept in
        /// foMenu.
        /// </summary>
        public void FoMenuLetrehoz()
        {
            // The six top-level items are created first. The order of the Add calls below is their
            // left-to-right order on the bar.
            foMenu = new System.Windows.Forms.MenuStrip();
            mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuTan = new System.Windows.Forms.ToolStripMenuItem();
            mnuNev = new System.Windows.Forms.ToolStripMenuItem();
            mnuKeres = new System.Windows.Forms.ToolStripMenuItem();
            mnuAblak = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            
            foMenu.Items.Add(mnuFile);
            foMenu.Items.Add(mnuTan);
            foMenu.Items.Add(mnuNev);
            foMenu.Items.Add(mnuKeres);
            foMenu.Items.Add(mnuAblak);
            foMenu.Items.Add(mnuHelp);
            

            foMenu.Dock = System.Windows.Forms.DockStyle.Top;
            // Controls.Add places the strip at the back of the form's z-order. WinForms docks
            // controls from the back forward, so the strip takes the outermost top band ahead of
            // controls added earlier.
            Controls.Add(foMenu);

            #region FileMenu

      mnuUj = new System.Windows.Forms.ToolStripMenuItem();
      mnuMegnyitas = new System.Windows.Forms.ToolStripMenuItem();
      mnuImport = new System.Windows.Forms.ToolStripMenuItem();
      mnuMent = new System.Windows.Forms.ToolStripMenuItem();
      mnuMentMaskent = new System.Windows.Forms.ToolStripMenuItem();
      mnuJegyzet = new System.Windows.Forms.ToolStripMenuItem();
      mnuNyomtat = new System.Windows.Forms.ToolStripMenuItem();
      mnuBezaras = new System.Windows.Forms.ToolStripMenuItem();
      mnuKilep = new System.Windows.Forms.ToolStripMenuItem();
      mnuF1 = new System.Windows.Forms.ToolStripSeparator();
      mnuF2 = new System.Windows.Forms.ToolStripSeparator();
      mnuF3 = new System.Windows.Forms.ToolStripSeparator();
      
      // Each drop-down is a ContextMenuStrip, so its margins are set on it directly.
      System.Windows.Forms.ContextMenuStrip cmsFile = new System.Windows.Forms.ContextMenuStrip();

      // Separators split the File menu into groups: new/open/import/close, then save/save as/notes,
      // then print, then exit. Moving an Add moves the item on screen.
      cmsFile.Items.Add(mnuUj);
      cmsFile.Items.Add(mnuMegnyitas);
      cmsFile.Items.Add(mnuImport);
      cmsFile.Items.Add(mnuBezaras);
      cmsFile.Items.Add(mnuF1);
      cmsFile.Items.Add(mnuMent);
      cmsFile.Items.Add(mnuMentMaskent);
      cmsFile.Items.Add(mnuJegyzet);
      cmsFile.Items.Add(mnuF2);
      cmsFile.Items.Add(mnuNyomtat);
      cmsFile.Items.Add(mnuF3);
      cmsFile.Items.Add(mnuKilep);
      
      // Setting DropDown makes cmsFile the list shown when mnuFile opens. The margin flags are set
      // afterwards, and they are read when the list is laid out for display.
      mnuFile.DropDown = cmsFile;
      cmsFile.ShowCheckMargin = false;
      cmsFile.ShowImageMargin = false;
      
      // mnuImport keeps its own Click handler even though it also owns a drop-down, so Menu_Click
      // may receive mnuImport as sender as well as its two sub-items.
      mnuUj.Click += new System.EventHandler(this.Menu_Click);
      mnuMegnyitas.Click += new System.EventHandler(this.Menu_Click);
      mnuImport.Click += new System.EventHandler(this.Menu_Click);
      mnuBezaras.Click += new System.EventHandler(this.Menu_Click);
      // File shortcuts are Ctrl+S save, Ctrl+M save as, Ctrl+P print and Alt+F4 exit. Menu
      // shortcuts are handled in the form's command-key processing, which sees the keystroke
      // before a focused text box does.
      mnuMent.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
      mnuMent.Click += new System.EventHandler(this.Menu_Click);
      mnuMentMaskent.ShortcutKeys = System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control;
      mnuMentMaskent.Click += new System.EventHandler(this.Menu_Click);
      mnuJegyzet.Click += new System.EventHandler(this.Menu_Click);
      mnuNyomtat.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
      mnuNyomtat.Click += new System.EventHandler(this.Menu_Click);
      // Because the shortcut is handled as a menu command, Alt+F4 raises Menu_Click for mnuKilep
      // rather than closing the window directly. Any close that follows still passes through
      // FormVez_Closing.
      mnuKilep.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
      mnuKilep.Click += new System.EventHandler(this.Menu_Click);

      /********* Imp2002 **********/
      mnuImport02 = new System.Windows.Forms.ToolStripMenuItem();
      mnuImportIskola = new System.Windows.Forms.ToolStripMenuItem();
      // The Import entry gets its own drop-down one level below File. Its margins are switched off
      // the same way as the File list's.
      System.Windows.Forms.ContextMenuStrip cmsImport = new System.Windows.Forms.ContextMenuStrip();
      cmsImport.Items.Add(mnuImport02);
      cmsImport.Items.Add(mnuImportIskola);
      mnuImport.DropDown = cmsImport;
      cmsImport.ShowCheckMargin = false;
      cmsImport.ShowImageMargin = false;
      mnuImport02.Click += new System.EventHandler(this.Menu_Click);
      mnuImportIskola.Click += new System.EventHandler(this.Menu_Click);

            #endregion
            #region TanMenu

         mnuElhFixT = new System.Windows.Forms.ToolStripMenuItem();
         mnuElhDelT = new System.Windows.Forms.ToolStripMenuItem();
         mnuHtForgatT = new System.Windows.Forms.ToolStripMenuItem();
         mnuHeForgatT = new System.Windows.Forms.ToolStripMenuItem();
         mnuKerForgatT = new System.Windows.Forms.ToolStripMenuItem();
         mnuOktForgatT = new System.Windows.Forms.ToolStripMenuItem();
         mnuT1 = new System.Windows.Forms.ToolStripSeparator();
         mnuT2 = new System.Windows.Forms.ToolStripSeparator();
         
         // Separators mnuT1 and mnuT2 split the Tan drop-down into three groups of two items, in
         // the order of the Add calls.
         System.Windows.Forms.ContextMenuStrip cmsTan = new System.Windows.Forms.ContextMenuStrip();

         cmsTan.Items.Add(mnuElhFixT);
         cmsTan.Items.Add(mnuElhDelT);
         cmsTan.Items.Add(mnuT1);
         cmsTan.Items.Add(mnuHtForgatT);
         cmsTan.Items.Add(mnuHeForgatT);
         cmsTan.Items.Add(mnuT2);
         cmsTan.Items.Add(mnuKerForgatT);
         cmsTan.Items.Add(mnuOktForgatT);
         
         mnuTan.DropDown = cmsTan;
         
         cmsTan.ShowCheckMargin = false;
         cmsTan.ShowImageMargin = false;
         
         // Shortcuts here are Ctrl+E, F, I, H, K and O. They must not reuse S, M or P from the
         // File menu; a key bound to two items is handled by only one of them.
         mnuElhFixT.ShortcutKeys = System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control;
         mnuElhFixT.Click += new System.EventHandler(this.Menu_Click);
         mnuElhDelT.ShortcutKeys = System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control;
         mnuElhDelT.Click += new System.EventHandler(this.Menu_Click);
         mnuHtForgatT.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;
         mnuHtForgatT.Click += new System.EventHandler(this.Menu_Click);
         mnuHeForgatT.ShortcutKeys = System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control;
         mnuHeForgatT.Click += new System.EventHandler(this.Menu_Click);
         mnuKerForgatT.ShortcutKeys = System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control;
         mnuKerForgatT.Click += new System.EventHandler(this.Menu_Click);
         mnuOktForgatT.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
         mnuOktForgatT.Click += new System.EventHandler(this.Menu_Click);

            #endregion
            #region NevMenu

         mnuNevUj = new System.Windows.Forms.ToolStripMenuItem();
         mnuNevJav = new System.Windows.Forms.ToolStripMenuItem();
         mnuNevDel = new System.Windows.Forms.ToolStripMenuItem();
         
         // The Nev drop-down has three items and no shortcut keys. They are reached only through
         // the menu itself, by mouse or by keyboard navigation.
         System.Windows.Forms.ContextMenuStrip cmsNev = new System.Windows.Forms.ContextMenuStrip();

         cmsNev.Items.Add(mnuNevUj);
         cmsNev.Items.Add(mnuNevJav);
         cmsNev.Items.Add(mnuNevDel);
         
         mnuNev.DropDown = cmsNev;
         
         cmsNev.ShowCheckMargin = false;
         cmsNev.ShowImageMargin = false;
         
         mnuNevUj.Click += new System.EventHandler(this.Menu_Click);
         mnuNevJav.Click += new System.EventHandler(this.Menu_Click);
         mnuNevDel.Click += new System.EventHandler(this.Menu_Click);

            #endregion
            #region KeresMenu

         mnuNevKeres = new System.Windows.Forms.ToolStripMenuItem();
         mnuJelInit = new System.Windows.Forms.ToolStripMenuItem();
         mnuK1 = new System.Windows.Forms.ToolStripSeparator();
         mnuNevSzabad = new System.Windows.Forms.ToolStripMenuItem();
         
         System.Windows.Forms.ContextMenuStrip cmsKeres = new System.Windows.Forms.ContextMenuStrip();

         cmsKeres.Items.Add(mnuNevKeres);
         cmsKeres.Items.Add(mnuJelInit);
         cmsKeres.Items.Add(mnuK1);
         cmsKeres.Items.Add(mnuNevSzabad);
         
         mnuKeres.DropDown = cmsKeres;
         
         // This is the only drop-down built here with a check margin. mnuNevSzabad needs that
         // margin to show its Checked state.
         cmsKeres.ShowCheckMargin = true;
         cmsKeres.ShowImageMargin = false;
         
         mnuNevKeres.Click += new System.EventHandler(this.Menu_Click);
         mnuJelInit.Click += new System.EventHandler(this.Menu_Click);
         mnuNevSzabad.Click += new System.EventHandler(this.Menu_Click);
         // Checked starts false, and CheckOnClick keeps its default of false. The mark therefore
         // changes only when code sets Checked, not by clicking the item.
         mnuNevSzabad.Checked = false;

            #endregion
            #region AblakMenu

         mnuVisszarendez = new System.Windows.Forms.ToolStripMenuItem();
         mnuBeallitasMent = new System.Windows.Forms.ToolStripMenuItem();

         System.Windows.Forms.ContextMenuStrip cmsAblak = new System.Windows.Forms.ContextMenuStrip();

         cmsAblak.Items.Add(mnuVisszarendez);
         cmsAblak.Items.Add(mnuBeallitasMent);

         // The Ablak drop-down holds two items with no separator and no shortcuts.
         mnuAblak.DropDown = cmsAblak;
         
         cmsAblak.ShowCheckMargin = false;
         cmsAblak.ShowImageMargin = false;
         
         mnuVisszarendez.Click += new System.EventHandler(this.Menu_Click);
         mnuBeallitasMent.Click += new System.EventHandler(this.Menu_Click);

            #endregion
            #region HelpMenu

         mnuVerzio = new System.Windows.Forms.ToolStripMenuItem();

         System.Windows.Forms.ContextMenuStrip cmsHelp = new System.Windows.Forms.ContextMenuStrip();

         cmsHelp.Items.Add(mnuVerzio);

         // The Help drop-down holds a single item, mnuVerzio, which is wired to the same
         // Menu_Click as every other leaf.
         mnuHelp.DropDown = cmsHelp;
         
         cmsHelp.ShowCheckMargin = false;
         cmsHelp.ShowImageMargin = false;
         
         mnuVerzio.Click += new System.EventHandler(this.Menu_Click);

            #endregion

            foMenu.ResumeLayout(false);
            // PerformLayout lays the strip out now that all top-level items and their drop-downs
            // are attached.
            foMenu.PerformLayout();
        }

      #endregion
    }
}
