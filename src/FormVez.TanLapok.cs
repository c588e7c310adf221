/*
 * Builds several tab pages of the form in code, assigning each new control to a form field and
 * adding it to a page container (pgTan, pgOra, pgRNev, pgRTan, pgRSta, pgNev, pgKap, pgTanAkt)
 * that must already exist when the method runs. The teacher, timetable and three sorting pages
 * each get a read-only DataGridView that fills the page, with a read-only single-line TextBox
 * docked above it. The name, connection and teacher-update pages get fixed-position group boxes
 * holding radio buttons, labels, text boxes, a list box and buttons. Every grid sends Click and
 * CurrentCellChanged to Grid_Click and CellFormatting to Grid_CellFormatting, and every button,
 * radio button and the list box send Click to Button_Click, so those shared handlers receive
 * events from many controls. No Text is set here on column headers, labels, radio buttons or
 * buttons, and each call builds a new set of controls, so calling a method twice leaves two sets
 * on its page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
// Ez tartalmazza a Formvez form komponenseit az "Űrlap tervezése" üzemmódban, de csak azokat, amelyeknél c# oldalról hivatkozik rájuk! 
namespace torvaDex
{
	public partial class FormVez : Form
	{
		#region Dizájn--------------------------------------------------------------------------
		#region Tanár-lap tervezés-----------------------------------------------------------------
		#region "PageTanSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Tanár" lap
		/// </summary>
		public void PageTanSzerkeszt()
		{
			int		iInd;
			DataGridViewColumn newColumn;
			// The grid is created anew on each call and the dgvTan field is pointed at it, so any
			// earlier grid that is still on pgTan is no longer reachable through the field.
			dgvTan = new DataGridView();
			dgvTan.Dock = DockStyle.Fill;
			dgvTan.ReadOnly = true;
			dgvTan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// FullRowSelect together with MultiSelect off means that at most one whole row is
			// selected at a time.
			dgvTan.MultiSelect = false;
			// Add columns.
			for(iInd = 0; iInd < 6; iInd++)
			{
				newColumn = new DataGridViewTextBoxColumn();
				dgvTan.Columns.Add(newColumn);
			}
			// The seventh column, index 6, is a check box column, while indices 0 to 5 are text
			// columns. The style and sort loops below run up to 7 and depend on this total, so a
			// removed column makes them throw ArgumentOutOfRangeException, and an added column is
			// left unstyled unless their bounds are raised.
			newColumn = new DataGridViewCheckBoxColumn();
			dgvTan.Columns.Add(newColumn);
			// Column 0 is frozen and stays in view when the grid scrolls sideways.
			dgvTan.Columns[0].Frozen = true;
			dgvTan.AllowUserToOrderColumns = true;
			dgvTan.AllowUserToResizeColumns = true;
			dgvTan.ColumnHeadersVisible = true;
			// The header row keeps a fixed height that the user cannot drag.
			dgvTan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvTan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.ForeColor = Color.Black;
			// Color.Empty gives the cells no background of their own, so the grid's default colour
			// and the light gray of the alternating rows set below show through.
			cellStyle.BackColor = Color.Empty;
			// Only the family of the grid's default font is reused, at 8 points and regular
			// weight, so every column gets a smaller font than the grid default.
			cellStyle.Font = new Font(dgvTan.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
			for(iInd = 0; iInd < 7; iInd++)
				dgvTan.Columns[iInd].DefaultCellStyle = cellStyle;
			// Automatic sort mode lets a click on a column header sort the rows by that column.
			// The timetable and sorting grids turn this off.
			for(iInd = 0; iInd < 7; iInd++)
				dgvTan.Columns[iInd].SortMode = DataGridViewColumnSortMode.Automatic;
			// With adding and deleting turned off, the grid has no empty new-row line at the
			// bottom and the Delete key removes no rows, so rows change only through code.
			dgvTan.AllowUserToAddRows = false;
			dgvTan.AllowUserToDeleteRows = false;
			dgvTan.RowHeadersVisible = false;
			// Row heights follow the content of the displayed cells and ignore the headers.
			// Together with AllowUserToResizeRows off, the user cannot change row height.
			dgvTan.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			dgvTan.AllowUserToResizeRows = false;
			dgvTan.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
			dgvTan.BorderStyle = BorderStyle.None;
			dgvTan.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
			dgvTan.GridColor = Color.Black;
			dgvTan.TabStop = false;
			// Grid_Click is subscribed to both Click and CurrentCellChanged, so moving with the
			// keyboard reaches it as well as a mouse click, and it can run twice for one click
			// that also changes the cell.
			dgvTan.Click += new System.EventHandler(this.Grid_Click);
			dgvTan.CurrentCellChanged += new System.EventHandler(this.Grid_Click);
			dgvTan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			// txtTan is docked Top and added after the grid in the AddRange call below, which puts
			// the Fill grid at index 0. Docking then lays out the text box first, and the grid
			// takes only the space below it. Adding them in the opposite order would let the grid
			// cover the whole page.
			txtTan = new TextBox();
			txtTan.Dock = DockStyle.Top;
			txtTan.BorderStyle = BorderStyle.Fixed3D;
			txtTan.ReadOnly = true;
			// The height is set, but a single-line TextBox sizes itself from its font, so the
			// actual height may differ from 18.
			txtTan.Height = 18;
			txtTan.TextAlign = HorizontalAlignment.Left;
			txtTan.BackColor = Color.LightBlue;
			txtTan.ForeColor = Color.Black;
			txtTan.WordWrap = false;
			txtTan.Multiline = false;
			// Add the controls.
			pgTan.Controls.AddRange(new Control[] { dgvTan, txtTan });
		}
		#endregion
		#endregion
		#region Óra-lap tervezés-----------------------------------------------------------------
		#region "PageOraSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Órarend" lap
		/// </summary>
		public void PageOraSzerkeszt()
		{
			// This is the same setup as the teacher grid, with two differences: there is no check
			// box column and no column can be sorted.
			int		iInd;
			DataGridViewColumn newColumn;
			dgvOra = new DataGridView();
			dgvOra.Dock = DockStyle.Fill;
			dgvOra.ReadOnly = true;
			dgvOra.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvOra.MultiSelect = false;
			// Add columns.
			for(iInd = 0; iInd < 6; iInd++)
			{
				// Only six text columns are created, indices 0 to 5, and the two loops below run
				// to 6 to match that count.
				newColumn = new DataGridViewTextBoxColumn();
				dgvOra.Columns.Add(newColumn);
			}
			dgvOra.Columns[0].Frozen = true;
			dgvOra.AllowUserToOrderColumns = true;
			dgvOra.AllowUserToResizeColumns = true;
			dgvOra.ColumnHeadersVisible = true;
			dgvOra.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvOra.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.ForeColor = Color.Black;
			cellStyle.BackColor = Color.Empty;
			cellStyle.Font = new Font(dgvOra.DefaultCellStyle.Font.FontFamily, 8, FontStyle.Regular);
			for(iInd = 0; iInd < 6; iInd++)
				dgvOra.Columns[iInd].DefaultCellStyle = cellStyle;
			// NotSortable keeps rows in the order code adds them, so a header click never reorders
			// them.
			for(iInd = 0; iInd < 6; iInd++)
				dgvOra.Columns[iInd].SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvOra.AllowUserToAddRows = false;
			dgvOra.AllowUserToDeleteRows = false;
			dgvOra.RowHeadersVisible = false;
			dgvOra.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			dgvOra.AllowUserToResizeRows = false;
			dgvOra.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
			dgvOra.BorderStyle = BorderStyle.None;
			dgvOra.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
			dgvOra.GridColor = Color.Black;
			dgvOra.TabStop = false;
			dgvOra.Click += new System.EventHandler(this.Grid_Click);
			dgvOra.CurrentCellChanged += new System.EventHandler(this.Grid_Click);
			dgvOra.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			txtOra = new TextBox();
			txtOra.Dock = DockStyle.Top;
			txtOra.BorderStyle = BorderStyle.Fixed3D;
			txtOra.ReadOnly = true;
			txtOra.Height = 18;
			txtOra.TextAlign = HorizontalAlignment.Left;
			txtOra.BackColor = Color.LightBlue;
			txtOra.ForeColor = Color.Black;
			txtOra.WordWrap = false;
			txtOra.Multiline = false;
			// Add the controls.
			pgOra.Controls.AddRange(new Control[] { dgvOra, txtOra });
		}
		#endregion
		#endregion
		#region Rendező 1-Név-lap tervezés-----------------------------------------------------------------
		#region "PageRNevSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Rendező Név" lap
		/// </summary>
		public void PageRNevSzerkeszt()
		{
			// This grid is a fixed table rather than a list. It has 13 columns and 17 rows, is
			// selected cell by cell, and has no font or border settings of its own.
			int		iInd;
			dgvRNev = new DataGridView();
			dgvRNev.Dock = DockStyle.Fill;
			dgvRNev.ReadOnly = true;
			// CellSelect selects single cells instead of whole rows. With MultiSelect off, that is
			// one cell at a time.
			dgvRNev.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvRNev.MultiSelect = false;
			// Setting ColumnCount creates 13 text box columns in one step, instead of adding
			// column objects one by one as the teacher and timetable grids do.
			dgvRNev.ColumnCount = 13;
			dgvRNev.Columns[0].Frozen = true;
			dgvRNev.AllowUserToOrderColumns = true;
			dgvRNev.AllowUserToResizeColumns = true;
			dgvRNev.ColumnHeadersVisible = true;
			dgvRNev.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvRNev.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			for(iInd = 0; iInd < 13; iInd++)
			{
				dgvRNev.Columns[iInd].SortMode = DataGridViewColumnSortMode.NotSortable;
				// Wrapping is turned on in each column's own style. With the
				// DisplayedCellsExceptHeaders row sizing below, a cell with long text makes its
				// row taller.
				dgvRNev.Columns[iInd].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			}
			dgvRNev.AllowUserToAddRows = false;
			dgvRNev.AllowUserToDeleteRows = false;
			dgvRNev.RowHeadersVisible = false;
			dgvRNev.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			dgvRNev.AllowUserToResizeRows = false;
			dgvRNev.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
			// AllowUserToAddRows is already off at this point, so RowCount produces exactly 17
			// data rows with no extra new-row line. Setting it before that flag would count the
			// new row among the 17.
			dgvRNev.RowCount = 17;
			dgvRNev.TabStop = false;
			dgvRNev.Click += new System.EventHandler(this.Grid_Click);
			dgvRNev.CurrentCellChanged += new System.EventHandler(this.Grid_Click);
			dgvRNev.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			txtRNev = new TextBox();
			txtRNev.Dock = DockStyle.Top;
			txtRNev.BorderStyle = BorderStyle.Fixed3D;
			txtRNev.ReadOnly = true;
			txtRNev.Height = 18;
			txtRNev.TextAlign = HorizontalAlignment.Left;
			txtRNev.BackColor = Color.LightBlue;
			txtRNev.ForeColor = Color.Black;
			txtRNev.WordWrap = false;
			txtRNev.Multiline = false;
			// Add the controls.
			pgRNev.Controls.AddRange(new Control[] { dgvRNev, txtRNev });
		}
		#endregion
		#endregion
		#region Rendező 2-Tanár-lap tervezés------------------------------------------------
		#region "PageRTanSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Rendező Tanár" lap
		/// </summary>
		public void PageRTanSzerkeszt()
		{
			// This is built the same way as the name sorting grid, with 13 wrapping, unsortable
			// columns and 17 fixed rows. The only difference is that the loop variable is declared
			// inside the loop.
			dgvRTan = new DataGridView();
			dgvRTan.Dock = DockStyle.Fill;
			dgvRTan.ReadOnly = true;
			dgvRTan.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvRTan.MultiSelect = false;
			dgvRTan.ColumnCount = 13;
			dgvRTan.Columns[0].Frozen = true;
			dgvRTan.AllowUserToOrderColumns = true;
			dgvRTan.AllowUserToResizeColumns = true;
			dgvRTan.ColumnHeadersVisible = true;
			dgvRTan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvRTan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			for(int iInd = 0; iInd < 13; iInd++)
			{
				dgvRTan.Columns[iInd].SortMode = DataGridViewColumnSortMode.NotSortable;
				dgvRTan.Columns[iInd].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			}
			dgvRTan.AllowUserToAddRows = false;
			dgvRTan.AllowUserToDeleteRows = false;
			dgvRTan.RowHeadersVisible = false;
			dgvRTan.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			dgvRTan.AllowUserToResizeRows = false;
			dgvRTan.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
			// As in the name grid, setting this after AllowUserToAddRows is off gives 17 real
			// rows.
			dgvRTan.RowCount = 17;
			dgvRTan.TabStop = false;
			dgvRTan.Click += new System.EventHandler(this.Grid_Click);
			dgvRTan.CurrentCellChanged += new System.EventHandler(this.Grid_Click);
			dgvRTan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			txtRTan = new TextBox();
			txtRTan.Dock = DockStyle.Top;
			txtRTan.BorderStyle = BorderStyle.Fixed3D;
			txtRTan.ReadOnly = true;
			txtRTan.Height = 18;
			txtRTan.TextAlign = HorizontalAlignment.Left;
			txtRTan.BackColor = Color.LightBlue;
			txtRTan.ForeColor = Color.Black;
			txtRTan.WordWrap = false;
			txtRTan.Multiline = false;
			// Add the controls.
			pgRTan.Controls.AddRange(new Control[] { dgvRTan, txtRTan });
		}
		#endregion
		#endregion
		#region Rendező 3-Sávnév-lap tervezés-----------------------------------------------------------------
		#region "PageRStaSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Sávnév" lap
		/// </summary>
		public void PageRStaSzerkeszt()
		{
			// This is the same 13 by 17 fixed grid as the other two sorting pages, except that
			// WrapMode is not set. Cells here stay on one line, and row heights do not grow with
			// long text.
			int		iInd;
			dgvRSta = new DataGridView();
			dgvRSta.Dock = DockStyle.Fill;
			dgvRSta.ReadOnly = true;
			dgvRSta.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvRSta.MultiSelect = false;
			dgvRSta.ColumnCount = 13;
			dgvRSta.Columns[0].Frozen = true;
			dgvRSta.AllowUserToOrderColumns = true;
			dgvRSta.AllowUserToResizeColumns = true;
			dgvRSta.ColumnHeadersVisible = true;
			dgvRSta.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvRSta.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			for(iInd = 0; iInd < 13; iInd++)
				dgvRSta.Columns[iInd].SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvRSta.AllowUserToAddRows = false;
			dgvRSta.AllowUserToDeleteRows = false;
			dgvRSta.RowHeadersVisible = false;
			dgvRSta.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			dgvRSta.AllowUserToResizeRows = false;
			dgvRSta.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
			// This gives 17 data rows, because adding rows was turned off earlier in this method.
			dgvRSta.RowCount = 17;
			dgvRSta.TabStop = false;
			dgvRSta.Click += new System.EventHandler(this.Grid_Click);
			dgvRSta.CurrentCellChanged += new System.EventHandler(this.Grid_Click);
			dgvRSta.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
			txtRSta = new TextBox();
			txtRSta.Dock = DockStyle.Top;
			txtRSta.BorderStyle = BorderStyle.Fixed3D;
			txtRSta.ReadOnly = true;
			txtRSta.Height = 18;
			txtRSta.TextAlign = HorizontalAlignment.Left;
			txtRSta.BackColor = Color.LightBlue;
			txtRSta.ForeColor = Color.Black;
			txtRSta.WordWrap = false;
			txtRSta.Multiline = false;
			// Add the controls.
			pgRSta.Controls.AddRange(new Control[] { dgvRSta, txtRSta });
		}
		#endregion
		#endregion
		#region Segéd-Név-lap tervezés-----------------------------------------------------------------
		#region ----------------------Változók---------------------------------------------
		#endregion
		#region "PageNevSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Név" lap
		/// </summary>
		public void PageNevSzerkeszt()
		{
			// The left group box at (20, 20), 120 by 146, holds five radio buttons stacked 24
			// pixels apart from y = 24 to y = 120. Because they share one container, checking one
			// clears the others.
			this.grbNevTip = new GroupBox();
			this.grbNevTip.Location		= new System.Drawing.Point(20, 20);
			this.grbNevTip.Size		= new System.Drawing.Size(120, 146);
			this.grbNevTip.TabStop = false;
			pgNev.Controls.Add(this.grbNevTip);
			this.rdoNevTa = new RadioButton();
			this.rdoNevTa.Location		= new System.Drawing.Point(10, 24);
			this.rdoNevTa.Size		= new System.Drawing.Size(100, 16);
			// TabIndex only orders siblings within the same container. The radio buttons use 0 to
			// 4 inside grbNevTip, and the controls in grbNev continue at 5 to 8 inside their own
			// box.
			this.rdoNevTa.TabIndex = 0;
			// All five radio buttons and the three buttons on this page send Click to the same
			// Button_Click handler.
			this.rdoNevTa.Click += new System.EventHandler(this.Button_Click);
			this.grbNevTip.Controls.Add(this.rdoNevTa);
			this.rdoNevOk = new RadioButton();
			this.rdoNevOk.Location		= new System.Drawing.Point(10, 48);
			this.rdoNevOk.Size		= new System.Drawing.Size(100, 16);
			this.rdoNevOk.TabIndex = 1;
			this.rdoNevOk.Click += new System.EventHandler(this.Button_Click);
			this.grbNevTip.Controls.Add(this.rdoNevOk);
			this.rdoNevCs = new RadioButton();
			this.rdoNevCs.Location		= new System.Drawing.Point(10, 72);
			this.rdoNevCs.Size		= new System.Drawing.Size(100, 16);
			this.rdoNevCs.TabIndex = 2;
			this.rdoNevCs.Click += new System.EventHandler(this.Button_Click);
			this.grbNevTip.Controls.Add(this.rdoNevCs);
			this.rdoNevHt = new RadioButton();
			this.rdoNevHt.Location		= new System.Drawing.Point(10, 96);
			this.rdoNevHt.Size		= new System.Drawing.Size(100, 16);
			this.rdoNevHt.TabIndex = 3;
			this.rdoNevHt.Click += new System.EventHandler(this.Button_Click);
			this.grbNevTip.Controls.Add(this.rdoNevHt);
			this.rdoNevHe = new RadioButton();
			this.rdoNevHe.Location		= new System.Drawing.Point(10, 120);
			this.rdoNevHe.Size		= new System.Drawing.Size(100, 16);
			this.rdoNevHe.TabIndex = 4;
			this.rdoNevHe.Click += new System.EventHandler(this.Button_Click);
			this.grbNevTip.Controls.Add(this.rdoNevHe);
			// The right box starts at x = 150, ten pixels past the end of the left box (20 + 120).
			// It holds a label and a text box in the left column and three buttons in the right
			// column.
			this.grbNev = new GroupBox();
			this.grbNev.Location = new System.Drawing.Point(150, 20);
			this.grbNev.Size = new System.Drawing.Size(334, 144);
			this.grbNev.TabStop = false;
			pgNev.Controls.Add(this.grbNev);
			this.lblNev = new Label();
			this.lblNev.Location = new System.Drawing.Point(32, 32);
			this.lblNev.Size = new System.Drawing.Size(150, 40);
			this.lblNev.TextAlign = ContentAlignment.MiddleCenter;
			this.grbNev.Controls.Add(this.lblNev);
			// txtNev is the only editable text box on this page. It reports every edit through
			// Text_Changed, and key presses go to txtBoxNev_KeyDown.
			this.txtNev = new TextBox();
			this.txtNev.Location = new System.Drawing.Point(32, 92);
			this.txtNev.Size = new System.Drawing.Size(150, 24);
			this.txtNev.TabIndex = 5;
			this.txtNev.Text = "";
			this.txtNev.WordWrap = false;
			this.txtNev.TextChanged += new System.EventHandler(this.Text_Changed);
			this.txtNev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxNev_KeyDown);
			this.grbNev.Controls.Add(this.txtNev);
			// The three buttons share x = 202 and are spaced 34 pixels apart vertically, at y =
			// 32, 66 and 100.
			this.butNevUj = new Button();
			this.butNevUj.Location = new System.Drawing.Point(202, 32);
			this.butNevUj.Size = new System.Drawing.Size(100, 24);
			this.butNevUj.TabIndex = 6;
			this.butNevUj.Click += new System.EventHandler(this.Button_Click);
			this.grbNev.Controls.Add(this.butNevUj);
			this.butNevJav = new Button();
			this.butNevJav.Location = new System.Drawing.Point(202, 66);
			this.butNevJav.Size = new System.Drawing.Size(100, 24);
			this.butNevJav.TabIndex = 7;
			this.butNevJav.Click += new System.EventHandler(this.Button_Click);
			this.grbNev.Controls.Add(this.butNevJav);
			this.butNevDel = new Button();
			this.butNevDel.Location = new System.Drawing.Point(202, 100);
			this.butNevDel.Size = new System.Drawing.Size(100, 24);
			this.butNevDel.TabIndex = 8;
			this.butNevDel.Click += new System.EventHandler(this.Button_Click);
			this.grbNev.Controls.Add(this.butNevDel);
		}
		#endregion
		#endregion
		#region Segéd-Kapcsolat-lap tervezés-----------------------------------------------------------------
		#region ----------------------Változók---------------------------------------------
		#endregion
		#region "PageKapSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Kapcsolat" lap
		/// </summary>
		public void PageKapSzerkeszt()
		{
			// One group box, 510 wide, holds three 150-pixel columns at x = 20, 180 and 340, with
			// ten-pixel gaps between them. The last column ends at 490, which leaves a 20-pixel
			// right margin. Each column has a label above its content.
			this.grbKap = new GroupBox();
			this.grbKap.Location = new System.Drawing.Point(20, 20);
			this.grbKap.Size = new System.Drawing.Size(510, 224);
			this.grbKap.TabStop = false;
			pgKap.Controls.Add(this.grbKap);
			this.lblKapOwner = new Label();
			this.lblKapOwner.Location = new System.Drawing.Point(20, 20);
			this.lblKapOwner.Size = new System.Drawing.Size(150, 24);
			this.lblKapOwner.TextAlign = ContentAlignment.MiddleLeft;
			this.grbKap.Controls.Add(this.lblKapOwner);
			this.lblKapList = new Label();
			this.lblKapList.Location = new System.Drawing.Point(180, 20);
			this.lblKapList.Size = new System.Drawing.Size(150, 24);
			this.lblKapList.TextAlign = ContentAlignment.MiddleLeft;
			this.grbKap.Controls.Add(this.lblKapList);
			this.lblKapMember = new Label();
			this.lblKapMember.Location = new System.Drawing.Point(340, 20);
			this.lblKapMember.Size = new System.Drawing.Size(150, 24);
			this.lblKapMember.TextAlign = ContentAlignment.MiddleLeft;
			this.grbKap.Controls.Add(this.lblKapMember);
			// The owner and member boxes are read-only and have no event handlers, so their text
			// changes only through code.
			this.txtKapOwner = new TextBox();
			this.txtKapOwner.Location = new System.Drawing.Point(20, 54);
			this.txtKapOwner.Size = new System.Drawing.Size(150, 24);
			this.txtKapOwner.TabIndex = 0;
			this.txtKapOwner.Text = "";
			this.txtKapOwner.WordWrap = false;
			this.txtKapOwner.ReadOnly = true;
			this.grbKap.Controls.Add(this.txtKapOwner);
			// The list box is the only control that holds several entries on this page. Its Click
			// goes to Button_Click, the same handler as the two buttons.
			this.lstKap = new ListBox();
			this.lstKap.Location = new System.Drawing.Point(180, 54);
			this.lstKap.Size = new System.Drawing.Size(150, 150);
			this.lstKap.TabIndex = 1;
			this.lstKap.Click += new System.EventHandler(this.Button_Click);
			this.grbKap.Controls.Add(this.lstKap);
			this.txtKapMember = new TextBox();
			this.txtKapMember.Location = new System.Drawing.Point(340, 54);
			this.txtKapMember.Size = new System.Drawing.Size(150, 24);
			this.txtKapMember.TabIndex = 2;
			this.txtKapMember.Text = "";
			this.txtKapMember.WordWrap = false;
			this.txtKapMember.ReadOnly = true;
			this.grbKap.Controls.Add(this.txtKapMember);
			// Both buttons are 100 wide at x = 390, so their right edges line up with the member
			// box at 490. They sit below it at y = 98 and y = 132.
			this.butKapUj = new Button();
			this.butKapUj.Location = new System.Drawing.Point(390, 98);
			this.butKapUj.Size = new System.Drawing.Size(100, 24);
			this.butKapUj.TabIndex = 3;
			this.butKapUj.Click += new System.EventHandler(this.Button_Click);
			this.grbKap.Controls.Add(this.butKapUj);
			this.butKapDel = new Button();
			this.butKapDel.Location = new System.Drawing.Point(390, 132);
			this.butKapDel.Size = new System.Drawing.Size(100, 24);
			this.butKapDel.TabIndex = 4;
			this.butKapDel.Click += new System.EventHandler(this.Button_Click);
			this.grbKap.Controls.Add(this.butKapDel);
		}
		#endregion
		#endregion
		#region Óraszám tanáronként-lap tervezés-----------------------------------------------------------------
		#region ----------------------Változók---------------------------------------------
		#endregion
		#region "PageTanAktSzerkeszt"
		/// <summary>
		/// Grafikus felület megtervezése: "Tanár aktualizálás" lap
		/// </summary>
		public void PageTanAktSzerkeszt()
		{
			// The group box is sized around its contents. There are four 100-pixel columns at x =
			// 20, 125, 230 and 335, and a column of buttons at x = 455. 455 + 100 + 20 gives the
			// 575 width, and the last button's bottom at 122 + 24 = 146, plus 20, gives the 166
			// height.
			this.grbTan = new GroupBox();
			this.grbTan.Location = new System.Drawing.Point(20, 20);
			this.grbTan.Size = new System.Drawing.Size(575, 166);
			this.grbTan.TabStop = false;
			pgTanAkt.Controls.Add(this.grbTan);
			this.lblTanTa = new Label();
			this.lblTanTa.Location = new System.Drawing.Point(20, 20);
			this.lblTanTa.Size = new System.Drawing.Size(100, 24);
			this.lblTanTa.TextAlign = ContentAlignment.MiddleCenter;
			// This is the same grbTan field as the other lines that omit this.
			grbTan.Controls.Add(this.lblTanTa);
			this.lblTanOk = new Label();
			this.lblTanOk.Location = new System.Drawing.Point(125, 20);
			this.lblTanOk.Size = new System.Drawing.Size(100, 24);
			this.lblTanOk.TextAlign = ContentAlignment.MiddleCenter;
			this.grbTan.Controls.Add(this.lblTanOk);
			this.lblTanCs = new Label();
			this.lblTanCs.Location = new System.Drawing.Point(230, 20);
			this.lblTanCs.Size = new System.Drawing.Size(100, 24);
			this.lblTanCs.TextAlign = ContentAlignment.MiddleCenter;
			this.grbTan.Controls.Add(this.lblTanCs);
			// This label heads the fourth column, above txtTanOraSzam. The columns are spaced 105
			// pixels apart, which leaves a five-pixel gap between them.
			this.lblTanOraSzam = new Label();
			this.lblTanOraSzam.Location = new System.Drawing.Point(335, 20);
			this.lblTanOraSzam.Size = new System.Drawing.Size(100, 24);
			this.lblTanOraSzam.TextAlign = ContentAlignment.MiddleCenter;
			this.grbTan.Controls.Add(this.lblTanOraSzam);
			this.txtTanTa = new TextBox();
			this.txtTanTa.Location = new System.Drawing.Point(20, 49);
			// The subject, teacher and group boxes are read-only and are filled by code.
			// Text_Changed still fires when their text is set that way.
			this.txtTanTa.ReadOnly = true;
			this.txtTanTa.Size = new System.Drawing.Size(100, 24);
			this.txtTanTa.TabIndex = 0;
			this.txtTanTa.Text = "";
			this.txtTanTa.TextChanged += new System.EventHandler(this.Text_Changed);
			this.grbTan.Controls.Add(this.txtTanTa);
			this.txtTanOk = new TextBox();
			this.txtTanOk.Location = new System.Drawing.Point(125, 49);
			this.txtTanOk.ReadOnly = true;
			this.txtTanOk.Size = new System.Drawing.Size(100, 24);
			this.txtTanOk.TabIndex = 1;
			this.txtTanOk.Text = "";
			this.txtTanOk.TextChanged += new System.EventHandler(this.Text_Changed);
			this.grbTan.Controls.Add(this.txtTanOk);
			this.txtTanCs = new TextBox();
			this.txtTanCs.Location = new System.Drawing.Point(230, 49);
			this.txtTanCs.ReadOnly = true;
			this.txtTanCs.Size = new System.Drawing.Size(100, 24);
			this.txtTanCs.TabIndex = 2;
			this.txtTanCs.Text = "";
			this.txtTanCs.TextChanged += new System.EventHandler(this.Text_Changed);
			this.grbTan.Controls.Add(this.txtTanCs);
			// This box is not made read-only, unlike the three to its left, so it is the only
			// field on this page the user can type into. Its edits also go to Text_Changed.
			this.txtTanOraSzam = new TextBox();
			this.txtTanOraSzam.Location = new System.Drawing.Point(335,49);
			this.txtTanOraSzam.Size = new System.Drawing.Size(100, 24);
			this.txtTanOraSzam.TabIndex = 3;
			this.txtTanOraSzam.Text = "";
			this.txtTanOraSzam.TextChanged += new System.EventHandler(this.Text_Changed);
			this.grbTan.Controls.Add(this.txtTanOraSzam);
			// The four buttons share x = 455 and are spaced 34 pixels apart, at y = 20, 54, 88 and
			// 122. Each sends Click to Button_Click.
			this.butTanUj = new Button();
			this.butTanUj.Location = new System.Drawing.Point(455, 20);
			this.butTanUj.Size = new System.Drawing.Size(100, 24);
			this.butTanUj.TabIndex = 4;
			this.butTanUj.Click += new System.EventHandler(this.Button_Click);
			this.grbTan.Controls.Add(this.butTanUj);
			this.butTanJav = new Button();
			this.butTanJav.Location = new System.Drawing.Point(455, 54);
			this.butTanJav.Size = new System.Drawing.Size(100, 24);
			this.butTanJav.TabIndex = 5;
			this.butTanJav.Click += new System.EventHandler(this.Button_Click);
			this.grbTan.Controls.Add(this.butTanJav);
			this.butTanDel = new Button();
			this.butTanDel.Location = new System.Drawing.Point(455, 88);
			this.butTanDel.Size = new System.Drawing.Size(100, 24);
			this.butTanDel.TabIndex = 6;
			this.butTanDel.Click += new System.EventHandler(this.Button_Click);
			this.grbTan.Controls.Add(this.butTanDel);
			this.butTanAblInit = new Button();
			this.butTanAblInit.Location = new System.Drawing.Point(455, 122);
			this.butTanAblInit.Size = new System.Drawing.Size(100, 24);
			this.butTanAblInit.TabIndex = 7;
			this.butTanAblInit.Click += new System.EventHandler(this.Button_Click);
			this.grbTan.Controls.Add(this.butTanAblInit);
		}
		#endregion
		#endregion
		#endregion
	}
}
