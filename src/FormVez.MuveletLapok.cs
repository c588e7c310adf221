/*
 * Builds the controls of four tab pages of the FormVez form in code: a list with four buttons on
 * pgTanCsat, three check-box groups with a button row on pgDb, a check-box and progress panel on
 * pgGep, and two radio groups with day/hour fields on pgPr. Each method creates its controls,
 * stores them in form fields, sets position, size and tab order, and adds them to a group box or
 * directly to the page. Every clickable control goes to the single Button_Click handler, and every
 * text box goes to Text_Leave. Each page control must already exist before its method runs, since
 * the first group box is added to that page's Controls. No caption is set on any control here, so
 * all Text values start empty.
 */
namespace torvaDex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

    public partial class FormVez : System.Windows.Forms.Form
	{

        // A pgTanCsat oldal szerkesztese
		public void PageCsatSzerkeszt()
		{
			// Each call creates a new set of controls and adds it to the page, so the fields
			// always refer to the most recent set. The group box is 360 wide, which leaves a
			// 20-pixel right margin after the button column at x 240 + 100 = 340.
			grbCsat = new System.Windows.Forms.GroupBox();
			grbCsat.Location = new System.Drawing.Point(20, 20);
			grbCsat.Size = new System.Drawing.Size(360, 200);
			grbCsat.TabStop = false;
			// This dereferences pgTanCsat, so calling the method before that page exists throws a
			// NullReferenceException.
			pgTanCsat.Controls.Add(grbCsat);
			lblCsat = new System.Windows.Forms.Label();
			lblCsat.Location = new System.Drawing.Point(20, 20);
			lblCsat.Size = new System.Drawing.Size(200, 24);
			lblCsat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			grbCsat.Controls.Add(lblCsat);
			// The list starts at y 54, 20 + 24 + 10 below the top label, and its 146 height takes
			// its bottom to y 200.
			lstCsat = new System.Windows.Forms.ListBox();
			lstCsat.Location = new System.Drawing.Point(20, 54);
			lstCsat.Size = new System.Drawing.Size(200, 146);
			lstCsat.TabIndex = 0;
			// Every click source in this file shares Button_Click, so the sender argument is the
			// only thing that tells which control raised the event. Here that includes clicks
			// inside the list, not only the buttons.
			lstCsat.Click += new System.EventHandler(this.Button_Click);
			grbCsat.Controls.Add(lstCsat);
			butCsatStart = new System.Windows.Forms.Button();
			// The four buttons step down by 34 pixels (24 height + 10 gap): 54, 88, 122, 156. The
			// first lines up with the top of the list.
			butCsatStart.Location = new System.Drawing.Point(240, 54);
			butCsatStart.Size = new System.Drawing.Size(100, 24);
			butCsatStart.TabIndex = 1;
			butCsatStart.Click += new System.EventHandler(this.Button_Click);
			grbCsat.Controls.Add(butCsatStart);
			butCsatNext = new System.Windows.Forms.Button();
			butCsatNext.Location = new System.Drawing.Point(240, 88);
			butCsatNext.Size = new System.Drawing.Size(100, 24);
			butCsatNext.TabIndex = 2;
			butCsatNext.Click += new System.EventHandler(this.Button_Click);
			grbCsat.Controls.Add(butCsatNext);
			butCsatCsere = new System.Windows.Forms.Button();
			butCsatCsere.Location = new System.Drawing.Point(240, 122);
			butCsatCsere.Size = new System.Drawing.Size(100, 24);
			butCsatCsere.TabIndex = 3;
			butCsatCsere.Click += new System.EventHandler(this.Button_Click);
			grbCsat.Controls.Add(butCsatCsere);
			butCsatDel = new System.Windows.Forms.Button();
			butCsatDel.Location = new System.Drawing.Point(240, 156);
			butCsatDel.Size = new System.Drawing.Size(100, 24);
			butCsatDel.TabIndex = 4;
			butCsatDel.Click += new System.EventHandler(this.Button_Click);
			grbCsat.Controls.Add(butCsatDel);
		}

        // A pgDb oldal szerkesztese
		public void PageDbSzerkeszt()
		{
			// The three group boxes sit side by side with 10-pixel gaps: 20–260, 270–470 and
			// 480–680. They share the same top (20) and height (128), so their bottom edges align
			// at y 148.
			grbDbElh = new System.Windows.Forms.GroupBox();
			grbDbElh.Location = new System.Drawing.Point(20, 20);
			grbDbElh.Size = new System.Drawing.Size(240, 128);
			grbDbElh.TabStop = false;
			pgDb.Controls.Add(grbDbElh);
			// The pgDb check boxes get no event handler here, so ticking one does nothing by
			// itself and its state is kept only in the control's Checked value. Rows inside each
			// box step by 24 pixels: 24, 48, 72, 96.
			chkDbElhFel = new System.Windows.Forms.CheckBox();
			chkDbElhFel.Location = new System.Drawing.Point(10, 24);
			chkDbElhFel.Size = new System.Drawing.Size(220, 16);
			chkDbElhFel.TabIndex = 0;
			grbDbElh.Controls.Add(chkDbElhFel);
			chkDbElhFelFix = new System.Windows.Forms.CheckBox();
			chkDbElhFelFix.Location = new System.Drawing.Point(10, 48);
			chkDbElhFelFix.Size = new System.Drawing.Size(220, 16);
			chkDbElhFelFix.TabIndex = 1;
			grbDbElh.Controls.Add(chkDbElhFelFix);
			chkDbForgasszam = new System.Windows.Forms.CheckBox();
			chkDbForgasszam.Location = new System.Drawing.Point(10, 72);
			chkDbForgasszam.Size = new System.Drawing.Size(220, 16);
			chkDbForgasszam.TabIndex = 2;
			grbDbElh.Controls.Add(chkDbForgasszam);
			grbDbIgeny = new System.Windows.Forms.GroupBox();
			grbDbIgeny.Location = new System.Drawing.Point(270, 20);
			grbDbIgeny.Size = new System.Drawing.Size(200, 128);
			grbDbIgeny.TabStop = false;
			pgDb.Controls.Add(grbDbIgeny);
			// TabIndex only orders controls that share the same parent, so the running numbers 3–6
			// order focus inside grbDbIgeny. The order between the group boxes comes from the
			// boxes' own TabIndex, which is not set here.
			chkDbKerHt = new System.Windows.Forms.CheckBox();
			chkDbKerHt.Location = new System.Drawing.Point(10, 24);
			chkDbKerHt.Size = new System.Drawing.Size(180, 16);
			chkDbKerHt.TabIndex = 3;
			grbDbIgeny.Controls.Add(chkDbKerHt);
			chkDbKerHe = new System.Windows.Forms.CheckBox();
			chkDbKerHe.Location = new System.Drawing.Point(10, 48);
			chkDbKerHe.Size = new System.Drawing.Size(180, 16);
			chkDbKerHe.TabIndex = 4;
			grbDbIgeny.Controls.Add(chkDbKerHe);
			chkDbKerOra = new System.Windows.Forms.CheckBox();
			chkDbKerOra.Location = new System.Drawing.Point(10, 72);
			chkDbKerOra.Size = new System.Drawing.Size(180, 16);
			chkDbKerOra.TabIndex = 5;
			grbDbIgeny.Controls.Add(chkDbKerOra);
			chkDbKerOkt = new System.Windows.Forms.CheckBox();
			chkDbKerOkt.Location = new System.Drawing.Point(10, 96);
			chkDbKerOkt.Size = new System.Drawing.Size(180, 16);
			chkDbKerOkt.TabIndex = 6;
			grbDbIgeny.Controls.Add(chkDbKerOkt);
			grbDbTilt = new System.Windows.Forms.GroupBox();
			grbDbTilt.Location = new System.Drawing.Point(480, 20);
			grbDbTilt.Size = new System.Drawing.Size(200, 128);
			grbDbTilt.TabStop = false;
			pgDb.Controls.Add(grbDbTilt);
			// The fourth row at y 96 ends at 112, inside the 128-pixel box height with 16 pixels
			// to spare.
			chkDbTiltOk = new System.Windows.Forms.CheckBox();
			chkDbTiltOk.Location = new System.Drawing.Point(10, 24);
			chkDbTiltOk.Size = new System.Drawing.Size(180, 16);
			chkDbTiltOk.TabIndex = 7;
			grbDbTilt.Controls.Add(chkDbTiltOk);
			chkDbTiltTa = new System.Windows.Forms.CheckBox();
			chkDbTiltTa.Location = new System.Drawing.Point(10, 48);
			chkDbTiltTa.Size = new System.Drawing.Size(180, 16);
			chkDbTiltTa.TabIndex = 8;
			grbDbTilt.Controls.Add(chkDbTiltTa);
			chkDbTiltCs = new System.Windows.Forms.CheckBox();
			chkDbTiltCs.Location = new System.Drawing.Point(10, 72);
			chkDbTiltCs.Size = new System.Drawing.Size(180, 16);
			chkDbTiltCs.TabIndex = 9;
			grbDbTilt.Controls.Add(chkDbTiltCs);
			chkDbTiltHe = new System.Windows.Forms.CheckBox();
			chkDbTiltHe.Location = new System.Drawing.Point(10, 96);
			chkDbTiltHe.Size = new System.Drawing.Size(180, 16);
			chkDbTiltHe.TabIndex = 10;
			grbDbTilt.Controls.Add(chkDbTiltHe);
			// The three buttons sit outside the group boxes, directly on pgDb, at y 168, which is
			// 20 pixels below the boxes' common bottom edge of 148. They step right by 110 pixels
			// (100 width + 10 gap): 260, 370, 480.
			butDbKarbantart = new System.Windows.Forms.Button();
			butDbKarbantart.Location = new System.Drawing.Point(260, 168);
			butDbKarbantart.Size = new System.Drawing.Size(100, 24);
			butDbKarbantart.TabIndex = 11;
			butDbKarbantart.Click += new System.EventHandler(this.Button_Click);
			pgDb.Controls.Add(butDbKarbantart);
			butDbMegse = new System.Windows.Forms.Button();
			butDbMegse.Location = new System.Drawing.Point(370, 168);
			butDbMegse.Size = new System.Drawing.Size(100, 24);
			butDbMegse.TabIndex = 12;
			butDbMegse.Click += new System.EventHandler(this.Button_Click);
			pgDb.Controls.Add(butDbMegse);
			butDbRendben = new System.Windows.Forms.Button();
			butDbRendben.Location = new System.Drawing.Point(480, 168);
			butDbRendben.Size = new System.Drawing.Size(100, 24);
			butDbRendben.TabIndex = 13;
			butDbRendben.Click += new System.EventHandler(this.Button_Click);
			pgDb.Controls.Add(butDbRendben);
		}

        // A pgGep oldal szerkesztese
		public void PageGepSzerkeszt()
		{
			// The group box is 330 wide so that rows ending at x 320 keep a 10-pixel right margin.
			// Its height of 230 clears the bottom button, whose row runs from 196 to 220.
			grbGep = new System.Windows.Forms.GroupBox();
			grbGep.Location = new System.Drawing.Point(20, 20);
			grbGep.Size = new System.Drawing.Size(330, 230);
			grbGep.TabStop = false;
			pgGep.Controls.Add(grbGep);
			// Unlike the pgDb check boxes, every pgGep check box is wired to Button_Click. A
			// toggle here therefore reaches the shared handler with the check box as sender.
			chkGepNev = new System.Windows.Forms.CheckBox();
			chkGepNev.Location = new System.Drawing.Point(20, 24);
			chkGepNev.Size = new System.Drawing.Size(300, 16);
			chkGepNev.TabIndex = 0;
			chkGepNev.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepNev);
			chkGepPer = new System.Windows.Forms.CheckBox();
			chkGepPer.Location = new System.Drawing.Point(20, 48);
			chkGepPer.Size = new System.Drawing.Size(300, 16);
			chkGepPer.TabIndex = 1;
			chkGepPer.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepPer);
			chkGepHetiDb = new System.Windows.Forms.CheckBox();
			chkGepHetiDb.Location = new System.Drawing.Point(20, 72);
			chkGepHetiDb.Size = new System.Drawing.Size(300, 16);
			chkGepHetiDb.TabIndex = 2;
			chkGepHetiDb.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepHetiDb);
			chkGepDebug = new System.Windows.Forms.CheckBox();
			chkGepDebug.Location = new System.Drawing.Point(20, 96);
			chkGepDebug.Size = new System.Drawing.Size(300, 16);
			chkGepDebug.TabIndex = 3;
			chkGepDebug.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepDebug);
			// This check box is 250 wide instead of 300, which frees room for its text box at x
			// 280 (20 + 250 + 10 gap). The text box's width of 40 makes the row end at 320, the
			// same right edge as the full-width rows above.
			chkGepCsDbMax = new System.Windows.Forms.CheckBox();
			chkGepCsDbMax.Location = new System.Drawing.Point(20, 120);
			chkGepCsDbMax.Size = new System.Drawing.Size(250, 16);
			chkGepCsDbMax.TabIndex = 4;
			chkGepCsDbMax.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepCsDbMax);
			txtGepCsDbMax = new System.Windows.Forms.TextBox();
			txtGepCsDbMax.Location = new System.Drawing.Point(280, 120);
			txtGepCsDbMax.Size = new System.Drawing.Size(40, 24);
			txtGepCsDbMax.TabIndex = 5;
			txtGepCsDbMax.Text = "";
			txtGepCsDbMax.WordWrap = false;
			txtGepCsDbMax.Leave += new System.EventHandler(this.Text_Leave);
			// The box starts disabled, and nothing in this method enables it, so it cannot take
			// input until some other code sets Enabled. Its Leave handler only fires once it can
			// receive focus.
			txtGepCsDbMax.Enabled = false;
			grbGep.Controls.Add(txtGepCsDbMax);
			chkGepStopDb = new System.Windows.Forms.CheckBox();
			chkGepStopDb.Location = new System.Drawing.Point(20, 144);
			chkGepStopDb.Size = new System.Drawing.Size(250, 16);
			chkGepStopDb.TabIndex = 6;
			chkGepStopDb.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(chkGepStopDb);
			txtGepStopDb = new System.Windows.Forms.TextBox();
			txtGepStopDb.Location = new System.Drawing.Point(280, 144);
			txtGepStopDb.Size = new System.Drawing.Size(40, 24);
			txtGepStopDb.TabIndex = 7;
			txtGepStopDb.Text = "";
			txtGepStopDb.WordWrap = false;
			txtGepStopDb.Leave += new System.EventHandler(this.Text_Leave);
			// This box starts disabled like txtGepCsDbMax and mirrors its layout one row lower, at
			// y 144.
			txtGepStopDb.Enabled = false;
			grbGep.Controls.Add(txtGepStopDb);
			// The progress bar only receives its position and size here; its Minimum, Maximum and
			// Value keep their ProgressBar defaults.
			pBarGep = new System.Windows.Forms.ProgressBar();
			pBarGep.Location = new System.Drawing.Point(20, 172);
			pBarGep.Size = new System.Drawing.Size(300, 16);
			grbGep.Controls.Add(pBarGep);
			// The message label and the run button share the bottom row. The label's 190 width
			// ends at x 210, which leaves a 10-pixel gap before the button at 220, whose 100 width
			// brings it to the common right edge of 320.
			lblGepUzen = new System.Windows.Forms.Label();
			lblGepUzen.Location = new System.Drawing.Point(20, 196);
			lblGepUzen.Size = new System.Drawing.Size(190, 16);
			lblGepUzen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lblGepUzen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			grbGep.Controls.Add(lblGepUzen);
			butGepFuttat = new System.Windows.Forms.Button();
			butGepFuttat.Location = new System.Drawing.Point(220, 196);
			butGepFuttat.Size = new System.Drawing.Size(100, 24);
			butGepFuttat.TabIndex = 8;
			butGepFuttat.Click += new System.EventHandler(this.Button_Click);
			grbGep.Controls.Add(butGepFuttat);
		}

        // A pgPr oldal szerkesztese
		public void PagePrSzerkeszt()
		{
			// Radio buttons are mutually exclusive per parent container, so grbPrMitIr and
			// grbPrDralariaTip each hold an independent choice. Moving a radio button to another group
			// box changes which buttons it clears.
			grbPrMitIr = new System.Windows.Forms.GroupBox();
			// The 212 height fits eight radio rows stepping by 24 from y 24. The last row is at
			// 192 and ends at 208.
			grbPrMitIr.Location = new System.Drawing.Point(20, 20);
			grbPrMitIr.Size = new System.Drawing.Size(170, 212);
			grbPrMitIr.TabStop = false;
			pgPr.Controls.Add(grbPrMitIr);
			rdoPrLap = new System.Windows.Forms.RadioButton();
			rdoPrLap.Location = new System.Drawing.Point(10, 24);
			rdoPrLap.Size = new System.Drawing.Size(150, 16);
			rdoPrLap.TabIndex = 0;
			// Radio buttons here report through Button_Click on Click, which fires on user
			// selection. Selecting one clears the others in grbPrMitIr automatically, without any
			// handler code.
			rdoPrLap.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrLap);
			rdoPrSor = new System.Windows.Forms.RadioButton();
			rdoPrSor.Location = new System.Drawing.Point(10, 48);
			rdoPrSor.Size = new System.Drawing.Size(150, 16);
			rdoPrSor.TabIndex = 1;
			rdoPrSor.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrSor);
			rdoPrTan = new System.Windows.Forms.RadioButton();
			rdoPrTan.Location = new System.Drawing.Point(10, 72);
			rdoPrTan.Size = new System.Drawing.Size(150, 16);
			rdoPrTan.TabIndex = 2;
			rdoPrTan.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrTan);
			rdoPrFel = new System.Windows.Forms.RadioButton();
			rdoPrFel.Location = new System.Drawing.Point(10, 96);
			rdoPrFel.Size = new System.Drawing.Size(150, 16);
			rdoPrFel.TabIndex = 3;
			rdoPrFel.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrFel);
			rdoPrNev = new System.Windows.Forms.RadioButton();
			rdoPrNev.Location = new System.Drawing.Point(10, 120);
			rdoPrNev.Size = new System.Drawing.Size(150, 16);
			rdoPrNev.TabIndex = 4;
			rdoPrNev.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrNev);
			rdoPrKap = new System.Windows.Forms.RadioButton();
			rdoPrKap.Location = new System.Drawing.Point(10, 144);
			rdoPrKap.Size = new System.Drawing.Size(150, 16);
			rdoPrKap.TabIndex = 5;
			rdoPrKap.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrKap);
			rdoPrTilt = new System.Windows.Forms.RadioButton();
			rdoPrTilt.Location = new System.Drawing.Point(10, 168);
			rdoPrTilt.Size = new System.Drawing.Size(150, 16);
			rdoPrTilt.TabIndex = 6;
			rdoPrTilt.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrTilt);
			rdoPrService = new System.Windows.Forms.RadioButton();
			rdoPrService.Location = new System.Drawing.Point(10, 192);
			rdoPrService.Size = new System.Drawing.Size(150, 16);
			rdoPrService.TabIndex = 7;
			rdoPrService.Click += new System.EventHandler(this.Button_Click);
			grbPrMitIr.Controls.Add(rdoPrService);
			// The second radio group begins at x 200, 10 pixels right of grbPrMitIr (20 + 170 =
			// 190). Its 122 height holds four rows up to y 96 + 16 = 112.
			grbPrDralariaTip = new System.Windows.Forms.GroupBox();
			grbPrDralariaTip.Location = new System.Drawing.Point(200, 20);
			grbPrDralariaTip.Size = new System.Drawing.Size(120, 122);
			grbPrDralariaTip.TabStop = false;
			pgPr.Controls.Add(grbPrDralariaTip);
			rdoPrTa = new System.Windows.Forms.RadioButton();
			rdoPrTa.Location = new System.Drawing.Point(10, 24);
			rdoPrTa.Size = new System.Drawing.Size(100, 16);
			rdoPrTa.TabIndex = 8;
			rdoPrTa.Click += new System.EventHandler(this.Button_Click);
			grbPrDralariaTip.Controls.Add(rdoPrTa);
			rdoPrOk = new System.Windows.Forms.RadioButton();
			rdoPrOk.Location = new System.Drawing.Point(10, 48);
			rdoPrOk.Size = new System.Drawing.Size(100, 16);
			rdoPrOk.TabIndex = 9;
			rdoPrOk.Click += new System.EventHandler(this.Button_Click);
			grbPrDralariaTip.Controls.Add(rdoPrOk);
			rdoPrCs = new System.Windows.Forms.RadioButton();
			rdoPrCs.Location = new System.Drawing.Point(10, 72);
			rdoPrCs.Size = new System.Drawing.Size(100, 16);
			rdoPrCs.TabIndex = 10;
			rdoPrCs.Click += new System.EventHandler(this.Button_Click);
			grbPrDralariaTip.Controls.Add(rdoPrCs);
			rdoPrHe = new System.Windows.Forms.RadioButton();
			rdoPrHe.Location = new System.Drawing.Point(10, 96);
			rdoPrHe.Size = new System.Drawing.Size(100, 16);
			rdoPrHe.TabIndex = 11;
			rdoPrHe.Click += new System.EventHandler(this.Button_Click);
			grbPrDralariaTip.Controls.Add(rdoPrHe);
			// The third box begins at x 330, again 10 pixels after grbPrDralariaTip (200 + 120 =
			// 320). It holds a column of labels and a column of text boxes on the same four row
			// heights.
			grbPrNapOra = new System.Windows.Forms.GroupBox();
			grbPrNapOra.Location = new System.Drawing.Point(330, 20);
			grbPrNapOra.Size = new System.Drawing.Size(145, 122);
			grbPrNapOra.TabStop = false;
			pgPr.Controls.Add(grbPrNapOra);
			// Labels are right-aligned in a 100-wide column ending at x 110, so their text sits
			// next to the text boxes that start 5 pixels further on at 115.
			lblPrNapK = new System.Windows.Forms.Label();
			lblPrNapK.Location = new System.Drawing.Point(10, 24);
			lblPrNapK.Size = new System.Drawing.Size(100, 16);
			lblPrNapK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			grbPrNapOra.Controls.Add(lblPrNapK);
			lblPrNapZ = new System.Windows.Forms.Label();
			lblPrNapZ.Location = new System.Drawing.Point(10, 48);
			lblPrNapZ.Size = new System.Drawing.Size(100, 16);
			lblPrNapZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			grbPrNapOra.Controls.Add(lblPrNapZ);
			lblPrOraK = new System.Windows.Forms.Label();
			lblPrOraK.Location = new System.Drawing.Point(10, 72);
			lblPrOraK.Size = new System.Drawing.Size(100, 16);
			lblPrOraK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			grbPrNapOra.Controls.Add(lblPrOraK);
			lblPrOraZ = new System.Windows.Forms.Label();
			lblPrOraZ.Location = new System.Drawing.Point(10, 96);
			lblPrOraZ.Size = new System.Drawing.Size(100, 16);
			lblPrOraZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			grbPrNapOra.Controls.Add(lblPrOraZ);
			// The day/hour boxes are only 20 pixels wide, ending at x 135 inside the 145-wide
			// group. Text_Leave receives their contents when focus moves away; no handler runs on
			// individual keystrokes.
			txtPrNapK = new System.Windows.Forms.TextBox();
			txtPrNapK.Location = new System.Drawing.Point(115, 24);
			txtPrNapK.Size = new System.Drawing.Size(20, 16);
			txtPrNapK.TabIndex = 12;
			txtPrNapK.Text = "";
			txtPrNapK.WordWrap = false;
			txtPrNapK.Leave += new System.EventHandler(this.Text_Leave);
			grbPrNapOra.Controls.Add(txtPrNapK);
			txtPrNapZ = new System.Windows.Forms.TextBox();
			txtPrNapZ.Location = new System.Drawing.Point(115, 48);
			txtPrNapZ.Size = new System.Drawing.Size(20, 16);
			txtPrNapZ.TabIndex = 13;
			txtPrNapZ.Text = "";
			txtPrNapZ.WordWrap = false;
			txtPrNapZ.Leave += new System.EventHandler(this.Text_Leave);
			grbPrNapOra.Controls.Add(txtPrNapZ);
			txtPrOraK = new System.Windows.Forms.TextBox();
			txtPrOraK.Location = new System.Drawing.Point(115, 72);
			txtPrOraK.Size = new System.Drawing.Size(20, 16);
			txtPrOraK.TabIndex = 14;
			txtPrOraK.Text = "";
			txtPrOraK.WordWrap = false;
			txtPrOraK.Leave += new System.EventHandler(this.Text_Leave);
			grbPrNapOra.Controls.Add(txtPrOraK);
			// This box omits the Text = "" assignment that its three neighbours have. A new
			// TextBox already starts with empty text, so the starting state is the same.
			txtPrOraZ = new System.Windows.Forms.TextBox();
			txtPrOraZ.Location = new System.Drawing.Point(115, 96);
			txtPrOraZ.Size = new System.Drawing.Size(20, 16);
			txtPrOraZ.TabIndex = 15;
			txtPrOraZ.WordWrap = false;
			txtPrOraZ.Leave += new System.EventHandler(this.Text_Leave);
			grbPrNapOra.Controls.Add(txtPrOraZ);
			// The two buttons are placed directly on pgPr at y 162, 20 pixels below the bottom of
			// the second and third group boxes (20 + 122 = 142). They are 120 pixels apart, at x
			// 375 and 495.
			butPrMegse = new System.Windows.Forms.Button();
			butPrMegse.Location = new System.Drawing.Point(375, 162);
			butPrMegse.Size = new System.Drawing.Size(100, 24);
			butPrMegse.TabIndex = 16;
			butPrMegse.Click += new System.EventHandler(this.Button_Click);
			pgPr.Controls.Add(butPrMegse);
			// TabIndex 17 puts this button last among the pgPr controls that share the page as
			// parent.
			butPrRendben = new System.Windows.Forms.Button();
			butPrRendben.Location = new System.Drawing.Point(495, 162);
			butPrRendben.Size = new System.Drawing.Size(100, 24);
			butPrRendben.TabIndex = 17;
			butPrRendben.Click += new System.EventHandler(this.Button_Click);
			pgPr.Controls.Add(butPrRendben);
		}
	}
}
