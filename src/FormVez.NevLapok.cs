/*
 * Builds the form's right-click menus and tab pages, then fills five of those pages with a
 * read-only grid under a blue text strip. CMenuLetrehoz makes four context menus and attaches them
 * to dgvTan, dgvOra, dgvRNev and dgvRTan, which must already exist. Every item in all four menus
 * goes to the single Menu_Click handler. TabPageMindLetrehoz creates the TabPage fields and places
 * them in their tab controls. The PageTaSzerkeszt, PageOkSzerkeszt, PageCsSzerkeszt,
 * PageHtSzerkeszt and PageHeSzerkeszt methods then build identical grid and text box pairs on
 * pgTa, pgOk, pgCs, pgHt and pgHe, all sharing Grid_Click and Grid_CellFormatting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace torvaDex
{
    public partial class FormVez
    {
        /// <summary>
        /// Assigns each menu to a grid's ContextMenuStrip property, so dgvTan, dgvOra, dgvRNev and
        /// dgvRTan must be non-null before this runs, or a NullReferenceException is thrown. No
        /// item Text is set in this method.
        /// </summary>
        public void CMenuLetrehoz()
        {
            // Tan táblázat
            mnuTanUj = new ToolStripMenuItem();
            // Menu_Click receives the clicked item as sender, so the handler can compare it with
            // these fields. That is why each item is kept in a field rather than a local.
            mnuTanUj.Click += new EventHandler(Menu_Click);
            mnuTanJav = new ToolStripMenuItem();
            mnuTanJav.Click += new EventHandler(Menu_Click);
            mnuTanDel = new ToolStripMenuItem();
            mnuTanDel.Click += new EventHandler(Menu_Click);
            // A separator needs no handler, since it is not a command. It splits the three editing
            // items from the search item.
            mnuTanV1 = new ToolStripSeparator();
            mnuKeresTanElhlen = new ToolStripMenuItem();
            // Within these menus every shortcut is distinct: Ctrl+J here, Ctrl+E, F, I, H, K and O
            // on the Ora menu, and Ctrl+T on the RNev menu.
            mnuKeresTanElhlen.ShortcutKeys = Keys.Control | Keys.J;
            mnuKeresTanElhlen.Click += new EventHandler(Menu_Click);

            ContextMenuStrip menuTan = new ContextMenuStrip();
            // The order in AddRange is the display order from top to bottom.
            menuTan.Items.AddRange(new ToolStripItem[] { mnuTanUj, mnuTanJav, mnuTanDel, mnuTanV1, mnuKeresTanElhlen });
            dgvTan.ContextMenuStrip = menuTan;
            // Both margins are hidden because no item here is given an image or a check state.
            // This lets the item text start at the left edge.
            menuTan.ShowCheckMargin = false;
            menuTan.ShowImageMargin = false;

            // Ora táblázat
            mnuElhFix = new ToolStripMenuItem();
            // The two Elh items come first, followed by two pairs of Forgat items; mnuO1 and mnuO2
            // divide them into three groups.
            mnuElhFix.ShortcutKeys = Keys.Control | Keys.E;
            mnuElhFix.Click += new EventHandler(Menu_Click);
            mnuElhDel = new ToolStripMenuItem();
            mnuElhDel.ShortcutKeys = Keys.Control | Keys.F;
            mnuElhDel.Click += new EventHandler(Menu_Click);
            mnuO1 = new ToolStripSeparator();
            mnuHtForgat = new ToolStripMenuItem();
            mnuHtForgat.ShortcutKeys = Keys.Control | Keys.I;
            mnuHtForgat.Click += new EventHandler(Menu_Click);
            mnuHeForgat = new ToolStripMenuItem();
            mnuHeForgat.ShortcutKeys = Keys.Control | Keys.H;
            mnuHeForgat.Click += new EventHandler(Menu_Click);
            mnuO2 = new ToolStripSeparator();
            mnuKerForgat = new ToolStripMenuItem();
            mnuKerForgat.ShortcutKeys = Keys.Control | Keys.K;
            mnuKerForgat.Click += new EventHandler(Menu_Click);
            mnuOktForgat = new ToolStripMenuItem();
            mnuOktForgat.ShortcutKeys = Keys.Control | Keys.O;
            mnuOktForgat.Click += new EventHandler(Menu_Click);

            ContextMenuStrip menuOra = new ContextMenuStrip();
            // Items appear as: two Elh items, separator, mnuHtForgat and mnuHeForgat, separator,
            // mnuKerForgat and mnuOktForgat.
            menuOra.Items.AddRange(new ToolStripItem[] { mnuElhFix, mnuElhDel, mnuO1, mnuHtForgat, mnuHeForgat, mnuO2, mnuKerForgat, mnuOktForgat });
            dgvOra.ContextMenuStrip = menuOra;
            menuOra.ShowCheckMargin = false;
            menuOra.ShowImageMargin = false;

            // RNevsor
            mnuRNevTilt = new ToolStripMenuItem();
            // Ctrl+T is the only shortcut on the RNev menu; mnuKeresTanRNev gets none.
            mnuRNevTilt.ShortcutKeys = Keys.Control | Keys.T;
            mnuRNevTilt.Click += new EventHandler(Menu_Click);
            mnuKeresTanRNev = new ToolStripMenuItem();
            mnuKeresTanRNev.Click += new EventHandler(Menu_Click);

            ContextMenuStrip menuRNev = new ContextMenuStrip();
            menuRNev.Items.AddRange(new ToolStripItem[] { mnuRNevTilt, mnuKeresTanRNev });
            dgvRNev.ContextMenuStrip = menuRNev;
            menuRNev.ShowCheckMargin = false;
            menuRNev.ShowImageMargin = false;

            // RTan táblázat
            mnuElhFixR = new ToolStripMenuItem();
            mnuElhFixR.Click += new EventHandler(Menu_Click);
            mnuElhDelR = new ToolStripMenuItem();
            mnuElhDelR.Click += new EventHandler(Menu_Click);
            mnuKeresTanRTan = new ToolStripMenuItem();
            mnuKeresTanRTan.Click += new EventHandler(Menu_Click);

            // menuKi is a local, so after this line it is reachable only through
            // dgvRTan.ContextMenuStrip.
            ContextMenuStrip menuKi = new ContextMenuStrip();
            menuKi.Items.AddRange(new ToolStripItem[] { mnuElhFixR, mnuElhDelR, mnuKeresTanRTan });
            dgvRTan.ContextMenuStrip = menuKi;
            menuKi.ShowCheckMargin = false;
            menuKi.ShowImageMargin = false;
        }
        /////////////////////////////////////////////////////////////////////////
        public void TabPageMindLetrehoz()
        {
            // This must run before the Page...Szerkeszt methods, which add their controls to pgOk,
            // pgTa, pgCs, pgHt and pgHe and would fail on a null page. Within tabDralaria, the order of
            // these Add calls is the order the tabs appear.
            pgOk = new TabPage(); tabOk.Controls.Add(pgOk);
            // Each page goes into exactly one TabControl, and each of those tab controls must
            // already exist. No page gets its Text set here.
            pgTa = new TabPage(); tabTa.Controls.Add(pgTa);
            pgCs = new TabPage(); tabCs.Controls.Add(pgCs);
            pgTan = new TabPage(); tabTan.Controls.Add(pgTan);
            pgOra = new TabPage(); tabOra.Controls.Add(pgOra);
            pgHt = new TabPage(); tabHt.Controls.Add(pgHt);
            pgHe = new TabPage(); tabHe.Controls.Add(pgHe);
            // tabDralaria receives eleven pages, from pgRNev through pgInit, in the order written.
            // tabEgyeb receives two, and every other tab control receives one.
            pgRNev = new TabPage(); tabDralaria.Controls.Add(pgRNev);
            pgRTan = new TabPage(); tabDralaria.Controls.Add(pgRTan);
            pgRSta = new TabPage(); tabDralaria.Controls.Add(pgRSta);
            pgNev = new TabPage(); tabDralaria.Controls.Add(pgNev);
            pgKap = new TabPage(); tabDralaria.Controls.Add(pgKap);
            pgTanAkt = new TabPage(); tabDralaria.Controls.Add(pgTanAkt);
            pgTanCsat = new TabPage(); tabDralaria.Controls.Add(pgTanCsat);
            pgDb = new TabPage(); tabDralaria.Controls.Add(pgDb);
            pgGep = new TabPage(); tabDralaria.Controls.Add(pgGep);
            pgPr = new TabPage(); tabDralaria.Controls.Add(pgPr);
            pgInit = new TabPage(); tabDralaria.Controls.Add(pgInit);
            pgNaplo = new TabPage(); tabEgyeb.Controls.Add(pgNaplo);
            // pgDocu is created but not placed in any tab control here, so it stays invisible
            // until added elsewhere.
            pgJegyzet = new TabPage(); tabEgyeb.Controls.Add(pgJegyzet);
            pgDocu = new TabPage();
        }
        /////////////////////////////////////////////////////////////////////////
        public void PageTaSzerkeszt()
        {
            // Each call creates a new grid and text box, points dgvTa and txtTa at them and adds
            // both to pgTa.
            dgvTa = new DataGridView();
            dgvTa.Dock = DockStyle.Fill;
            dgvTa.ReadOnly = true;
            dgvTa.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTa.MultiSelect = false;
            // The columns get no name or header text, so this method addresses them by index: 0
            // and 1 hold text, and 2 holds a check box.
            dgvTa.Columns.Add(new DataGridViewTextBoxColumn());
            dgvTa.Columns.Add(new DataGridViewTextBoxColumn());
            dgvTa.Columns.Add(new DataGridViewCheckBoxColumn());
            // A frozen first column stays in view during horizontal scrolling. The settings below
            // also let the user drag columns to new positions and resize them.
            dgvTa.Columns[0].Frozen = true;
            dgvTa.AllowUserToOrderColumns = true;
            dgvTa.AllowUserToResizeColumns = true;
            dgvTa.ColumnHeadersVisible = true;
            dgvTa.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvTa.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // The font keeps the family of the grid's default font but is fixed at 8 points.
            // BackColor Empty leaves the background to the other styles, so the alternating gray
            // rows still show.
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs.ForeColor = Color.Black;
            cs.BackColor = Color.Empty;
            cs.Font = new Font(dgvTa.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
            // The bound 3 matches the three columns added above, so adding a column means raising
            // it.
            for (int i = 0; i < 3; i++) dgvTa.Columns[i].DefaultCellStyle = cs;
            // Text box columns sort automatically by default, but a check box column defaults to
            // NotSortable. Setting column 2 explicitly lets a header click sort it as well.
            dgvTa.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvTa.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvTa.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            // With no placeholder new row, Rows.Count equals the number of data rows.
            dgvTa.AllowUserToAddRows = false;
            dgvTa.AllowUserToDeleteRows = false;
            dgvTa.RowHeadersVisible = false;
            // Only rows currently on screen are measured for height, which keeps large row counts
            // cheap to lay out.
            dgvTa.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvTa.AllowUserToResizeRows = false;
            dgvTa.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvTa.BorderStyle = BorderStyle.None;
            dgvTa.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dgvTa.GridColor = Color.Black;
            // TabStop false makes the Tab key skip the grid.
            dgvTa.TabStop = false;
            // Grid_Click is hooked to both Click and CurrentCellChanged, so it runs for mouse
            // clicks and also for keyboard or programmatic moves of the current cell. A click that
            // lands on another row raises both events, so the handler can run twice for one click.
            dgvTa.Click += new EventHandler(Grid_Click);
            dgvTa.CurrentCellChanged += new EventHandler(Grid_Click);
            // Grid_CellFormatting is shared by all five grids and receives the grid being drawn as
            // sender.
            dgvTa.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            txtTa = new TextBox();
            txtTa.Dock = DockStyle.Top;
            txtTa.BorderStyle = BorderStyle.Fixed3D;
            // The strip is read-only and has no events wired here, so only code sets its text.
            txtTa.ReadOnly = true;
            txtTa.Height = 18;
            txtTa.TextAlign = HorizontalAlignment.Left;
            txtTa.BackColor = Color.LightBlue;
            txtTa.ForeColor = Color.Black;
            txtTa.WordWrap = false;
            txtTa.Multiline = false;
            // AddRange puts the grid at index 0 and the text box at index 1. WinForms docks from
            // the highest index down, so the Top text box takes its strip first and the Fill grid
            // gets the rest. Reversing the order would let the grid take the whole page, with the
            // strip over it.
            pgTa.Controls.AddRange(new Control[] { dgvTa, txtTa });
        }
        /////////////////////////////////////////////////////////////////////////
        public void PageOkSzerkeszt()
        {
            // Builds the same grid and strip as PageTaSzerkeszt, but for dgvOk and txtOk on pgOk.
            dgvOk = new DataGridView();
            dgvOk.Dock = DockStyle.Fill;
            // Because the whole grid is ReadOnly, the user cannot toggle the check box column
            // either.
            dgvOk.ReadOnly = true;
            dgvOk.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With FullRowSelect and MultiSelect false, SelectedRows holds at most one row.
            dgvOk.MultiSelect = false;
            dgvOk.Columns.Add(new DataGridViewTextBoxColumn());
            dgvOk.Columns.Add(new DataGridViewTextBoxColumn());
            dgvOk.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvOk.Columns[0].Frozen = true;
            dgvOk.AllowUserToOrderColumns = true;
            dgvOk.AllowUserToResizeColumns = true;
            dgvOk.ColumnHeadersVisible = true;
            dgvOk.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvOk.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs.ForeColor = Color.Black;
            cs.BackColor = Color.Empty;
            // Each grid creates its own Font object, and the three columns of this grid share the
            // one style.
            cs.Font = new Font(dgvOk.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
            for (int i = 0; i < 3; i++) dgvOk.Columns[i].DefaultCellStyle = cs;
            dgvOk.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvOk.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvOk.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            // The Delete key does not remove rows, so rows change only through code.
            dgvOk.AllowUserToAddRows = false;
            dgvOk.AllowUserToDeleteRows = false;
            dgvOk.RowHeadersVisible = false;
            dgvOk.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvOk.AllowUserToResizeRows = false;
            dgvOk.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvOk.BorderStyle = BorderStyle.None;
            dgvOk.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dgvOk.GridColor = Color.Black;
            dgvOk.TabStop = false;
            // The same two events as on dgvTa lead to Grid_Click.
            dgvOk.Click += new EventHandler(Grid_Click);
            dgvOk.CurrentCellChanged += new EventHandler(Grid_Click);
            dgvOk.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            txtOk = new TextBox();
            txtOk.Dock = DockStyle.Top;
            txtOk.BorderStyle = BorderStyle.Fixed3D;
            txtOk.ReadOnly = true;
            txtOk.Height = 18;
            txtOk.TextAlign = HorizontalAlignment.Left;
            txtOk.BackColor = Color.LightBlue;
            txtOk.ForeColor = Color.Black;
            txtOk.WordWrap = false;
            txtOk.Multiline = false;
            // Grid first, text box second, as on pgTa, so the docking order keeps the strip above
            // the grid.
            pgOk.Controls.AddRange(new Control[] { dgvOk, txtOk });
        }
        /////////////////////////////////////////////////////////////////////////
        public void PageCsSzerkeszt()
        {
            // Same construction as PageTaSzerkeszt, but for dgvCs and txtCs on pgCs.
            dgvCs = new DataGridView();
            dgvCs.Dock = DockStyle.Fill;
            dgvCs.ReadOnly = true;
            dgvCs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCs.MultiSelect = false;
            dgvCs.Columns.Add(new DataGridViewTextBoxColumn());
            dgvCs.Columns.Add(new DataGridViewTextBoxColumn());
            dgvCs.Columns.Add(new DataGridViewCheckBoxColumn());
            // Frozen applies to whichever column sits at index 0 when this runs.
            dgvCs.Columns[0].Frozen = true;
            dgvCs.AllowUserToOrderColumns = true;
            dgvCs.AllowUserToResizeColumns = true;
            dgvCs.ColumnHeadersVisible = true;
            dgvCs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCs.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs.ForeColor = Color.Black;
            cs.BackColor = Color.Empty;
            cs.Font = new Font(dgvCs.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
            for (int i = 0; i < 3; i++) dgvCs.Columns[i].DefaultCellStyle = cs;
            dgvCs.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvCs.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvCs.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvCs.AllowUserToAddRows = false;
            dgvCs.AllowUserToDeleteRows = false;
            // With row headers hidden there is no selector strip on the left, so clicking any cell
            // selects its whole row.
            dgvCs.RowHeadersVisible = false;
            dgvCs.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvCs.AllowUserToResizeRows = false;
            // Every second row is drawn light gray and the others keep the default background.
            dgvCs.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvCs.BorderStyle = BorderStyle.None;
            dgvCs.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dgvCs.GridColor = Color.Black;
            dgvCs.TabStop = false;
            // Grid_Click is shared across grids and receives dgvCs as sender.
            dgvCs.Click += new EventHandler(Grid_Click);
            dgvCs.CurrentCellChanged += new EventHandler(Grid_Click);
            dgvCs.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            txtCs = new TextBox();
            txtCs.Dock = DockStyle.Top;
            txtCs.BorderStyle = BorderStyle.Fixed3D;
            txtCs.ReadOnly = true;
            txtCs.Height = 18;
            txtCs.TextAlign = HorizontalAlignment.Left;
            txtCs.BackColor = Color.LightBlue;
            txtCs.ForeColor = Color.Black;
            txtCs.WordWrap = false;
            txtCs.Multiline = false;
            // Adding the pair in this order keeps txtCs docked above dgvCs.
            pgCs.Controls.AddRange(new Control[] { dgvCs, txtCs });
        }
        /////////////////////////////////////////////////////////////////////////
        public void PageHtSzerkeszt()
        {
            // Same construction as PageTaSzerkeszt, but for dgvHt and txtHt on pgHt.
            dgvHt = new DataGridView();
            dgvHt.Dock = DockStyle.Fill;
            dgvHt.ReadOnly = true;
            dgvHt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHt.MultiSelect = false;
            dgvHt.Columns.Add(new DataGridViewTextBoxColumn());
            dgvHt.Columns.Add(new DataGridViewTextBoxColumn());
            dgvHt.Columns.Add(new DataGridViewCheckBoxColumn());
            // Users may drag columns to reorder them, and the frozen first column stays visible
            // while the rest scroll.
            dgvHt.Columns[0].Frozen = true;
            dgvHt.AllowUserToOrderColumns = true;
            dgvHt.AllowUserToResizeColumns = true;
            dgvHt.ColumnHeadersVisible = true;
            dgvHt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvHt.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs.ForeColor = Color.Black;
            cs.BackColor = Color.Empty;
            cs.Font = new Font(dgvHt.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
            // One style object is assigned to all three columns of dgvHt.
            for (int i = 0; i < 3; i++) dgvHt.Columns[i].DefaultCellStyle = cs;
            dgvHt.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvHt.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvHt.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            // As on the other grids, there is no new-row placeholder and no user delete.
            dgvHt.AllowUserToAddRows = false;
            dgvHt.AllowUserToDeleteRows = false;
            dgvHt.RowHeadersVisible = false;
            dgvHt.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvHt.AllowUserToResizeRows = false;
            dgvHt.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvHt.BorderStyle = BorderStyle.None;
            dgvHt.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dgvHt.GridColor = Color.Black;
            dgvHt.TabStop = false;
            // This grid takes part in the shared Click and CurrentCellChanged handling.
            dgvHt.Click += new EventHandler(Grid_Click);
            dgvHt.CurrentCellChanged += new EventHandler(Grid_Click);
            dgvHt.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            txtHt = new TextBox();
            txtHt.Dock = DockStyle.Top;
            txtHt.BorderStyle = BorderStyle.Fixed3D;
            txtHt.ReadOnly = true;
            txtHt.Height = 18;
            txtHt.TextAlign = HorizontalAlignment.Left;
            txtHt.BackColor = Color.LightBlue;
            txtHt.ForeColor = Color.Black;
            txtHt.WordWrap = false;
            txtHt.Multiline = false;
            // Grid first, text box second, so txtHt stays on top.
            pgHt.Controls.AddRange(new Control[] { dgvHt, txtHt });
        }
        /////////////////////////////////////////////////////////////////////////
        public void PageHeSzerkeszt()
        {
            // Same construction as PageTaSzerkeszt, but for dgvHe and txtHe on pgHe.
            dgvHe = new DataGridView();
            dgvHe.Dock = DockStyle.Fill;
            dgvHe.ReadOnly = true;
            dgvHe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHe.MultiSelect = false;
            dgvHe.Columns.Add(new DataGridViewTextBoxColumn());
            dgvHe.Columns.Add(new DataGridViewTextBoxColumn());
            // Column 2 is a check box column, and the explicit SortMode below makes it sortable
            // like columns 0 and 1.
            dgvHe.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvHe.Columns[0].Frozen = true;
            dgvHe.AllowUserToOrderColumns = true;
            dgvHe.AllowUserToResizeColumns = true;
            dgvHe.ColumnHeadersVisible = true;
            dgvHe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvHe.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cs.ForeColor = Color.Black;
            cs.BackColor = Color.Empty;
            cs.Font = new Font(dgvHe.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
            for (int i = 0; i < 3; i++) dgvHe.Columns[i].DefaultCellStyle = cs;
            dgvHe.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvHe.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvHe.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            dgvHe.AllowUserToAddRows = false;
            dgvHe.AllowUserToDeleteRows = false;
            dgvHe.RowHeadersVisible = false;
            // Rows size to the visible cells only, and the user cannot drag row heights.
            dgvHe.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvHe.AllowUserToResizeRows = false;
            dgvHe.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvHe.BorderStyle = BorderStyle.None;
            dgvHe.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dgvHe.GridColor = Color.Black;
            dgvHe.TabStop = false;
            // Grid_Click is reached both by mouse click and by a change of the current cell.
            dgvHe.Click += new EventHandler(Grid_Click);
            dgvHe.CurrentCellChanged += new EventHandler(Grid_Click);
            dgvHe.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            txtHe = new TextBox();
            txtHe.Dock = DockStyle.Top;
            txtHe.BorderStyle = BorderStyle.Fixed3D;
            txtHe.ReadOnly = true;
            txtHe.Height = 18;
            txtHe.TextAlign = HorizontalAlignment.Left;
            txtHe.BackColor = Color.LightBlue;
            txtHe.ForeColor = Color.Black;
            txtHe.WordWrap = false;
            txtHe.Multiline = false;
            // The grid must come before the text box here so that the Top strip is docked first.
            pgHe.Controls.AddRange(new Control[] { dgvHe, txtHe });
        }
    }
}
