using System;
using System.ComponentModel;
using System.Windows.Forms;
// Ez a része a FormVez osztálynak
namespace torvaDex
{
	/// <summary>
	/// Summary description for FormVez.
	/// </summary>
	public partial class FormVez : System.Windows.Forms.Form
	{
		/// <summary>
		/// Leave handler shared by the numeric boxes. Text becomes a number only here. The value is
		/// then clamped, stored and written back, so the box shows the value actually in use.
		/// </summary>
		public void Text_Leave (object obj, EventArgs e)
		// a textboxban nem csak különleges karakterket
		// lehet eltüntetni de el is lehet tűntetni benne eltüntetett karaktert
		// ezért a beolvasásnál nem csak letiltható minden karakter
		// hanem engedélyezhető minden karakter is
		// Mindezt a leave eseményben lehet csak intézni
		// mert a beírás alatt csak textchanged-et lehet kezelni
		// de a textchanged nem ad ennyi lehetöséget
		// Ezenkivül csak a leave-ben konvertálunk egyéb típussá (számmá)
		// a textchanged-ben csak stringet kapunk
		{
			int x,k1,k2;
			// TextPrNapTol ---------------------------------------------------
			if ( obj == txtPrNapK)
			{
				// Convert.ToInt32 throws on empty, non-numeric or out-of-range text. The catch
				// then keeps the stored value, so a bad entry just brings back what was there.
				try 
				{ k1 = System.Convert.ToInt32(txtPrNapK.Text); }
				catch
				{ k1 = CAkt.prNapK; }
				k2 = CAkt.prNapZ;
				if ( k1 < 1 ) k1 = 1;
				// The upper clamp runs last, so napDb wins if it is ever below 1.
				if ( k1 > CAkt.napDb ) k1 = CAkt.napDb;
				// Raising the start past the end pushes the end up with it, so prNapK <= prNapZ
				// holds after leaving either box. Example: end 2, typed 4, both become 4.
				if ( k1 > k2 ) k2 = k1;
				CAkt.prNapK = k1;
				CAkt.prNapZ = k2;
				txtPrNapK.Text = k1.ToString();
				txtPrNapZ.Text = k2.ToString();
			}
				// TextPrNapIg ---------------------------------------------------
			else if ( obj == txtPrNapZ)
			{
				try 
				{ k2 = System.Convert.ToInt32(txtPrNapZ.Text); }
				catch
				{ k2 = CAkt.prNapZ; }
				k1 = CAkt.prNapK;
				if ( k2 > CAkt.napDb ) k2 = CAkt.napDb;
				// Here the lower clamp runs last, so the end never drops below 1, even when napDb
				// is smaller.
				if ( k2 < 1 ) k2 = 1;
				// Lowering the end below the start pulls the start down with it. Example: start 3,
				// typed 1, both become 1.
				if ( k2 < k1 ) k1 = k2;
				CAkt.prNapK = k1;
				CAkt.prNapZ = k2;
				txtPrNapK.Text = k1.ToString();
				txtPrNapZ.Text = k2.ToString();
			}
				// TextPrOraTol ------------------------------------------------
			else if ( obj == txtPrOraK)
			{
				try 
				{ k1 = System.Convert.ToInt32(txtPrOraK.Text); }
				catch
				{ k1 = CAkt.prOraK; }
				k2 = CAkt.prOraZ;
				if ( k1 < 0 ) k1 = 0;
				if ( k1 > (int)cMax.Ora ) k1 = (int)cMax.Ora;
				// Same rule as for days, so prOraK <= prOraZ holds. Hours are held to 0..16, the
				// same span the schedule grids use for their rows.
				if ( k1 > k2 ) k2 = k1;
				CAkt.prOraK = k1;
				CAkt.prOraZ = k2;
				txtPrOraK.Text = k1.ToString();
				txtPrOraZ.Text = k2.ToString();
			}
				// TextPrOraIg ------------------------------------------------
			else if ( obj == txtPrOraZ)
			{
				try 
				{ k2 = System.Convert.ToInt32(txtPrOraZ.Text); }
				catch
				{ k2 = CAkt.prOraZ; }
				k1 = CAkt.prOraK;
				if ( k2 > (int)cMax.Ora ) k2 = (int)cMax.Ora;
				if ( k2 < 0 ) k2 = 0;
				if ( k2 < k1 ) k1 = k2;
				CAkt.prOraK = k1;
				CAkt.prOraZ = k2;
				txtPrOraK.Text = k1.ToString();
				txtPrOraZ.Text = k2.ToString();
			}
				// TextGridRNevH ------------------------------------------------
			else if ( obj == txtGridRNevH)
			{ 
				try { x = System.Convert.ToInt32(txtGridRNevH.Text); }
				catch { x = CSize.orgS[40]; }
				// Heights are held to 18..200 and widths to 30..300. The result goes into prvS,
				// and LocationSet then reapplies every stored size, not only this one.
				if ( x < 18 ) x = 18;
				else if ( x > 200 ) x = 200;
				txtGridRNevH.Text = x.ToString();
				CSize.prvS[40] = x;
				LocationSet();
			}
				// TextGridRTanH ------------------------------------------------
			else if ( obj == txtGridRTanH)
			{ 
				try { x = System.Convert.ToInt32(txtGridRTanH.Text); }
				catch { x = CSize.orgS[45]; }
				if ( x < 18 ) x = 18;
				else if ( x > 200 ) x = 200;
				txtGridRTanH.Text = x.ToString();
				CSize.prvS[45] = x;
				LocationSet();
			}
				// TextGridRStaH ------------------------------------------------
			else if ( obj == txtGridRStaH)
			{ 
				try { x = System.Convert.ToInt32(txtGridRStaH.Text); }
				catch { x = CSize.orgS[50]; }
				if ( x < 18 ) x = 18;
				else if ( x > 200 ) x = 200;
				txtGridRStaH.Text = x.ToString();
				CSize.prvS[50] = x;
				LocationSet();
			}
				// TextGridRNevW ------------------------------------------------
			else if ( obj == txtGridRNevW)
			{ 
				try { x = System.Convert.ToInt32(txtGridRNevW.Text); }
				catch { x = CSize.orgS[38]; }
				if ( x < 30 ) x = 30;
				else if ( x > 300 ) x = 300;
				txtGridRNevW.Text = x.ToString();
				CSize.prvS[38] = x;
				LocationSet();
			}
				// TextGridRTanW ------------------------------------------------
			else if ( obj == txtGridRTanW)
			{ 
				try { x = System.Convert.ToInt32(txtGridRTanW.Text); }
				catch { x = CSize.orgS[43]; }
				if ( x < 30 ) x = 30;
				else if ( x > 300 ) x = 300;
				txtGridRTanW.Text = x.ToString();
				CSize.prvS[43] = x;
				LocationSet();
			}
				// TextGridRStaW ------------------------------------------------
			else if ( obj == txtGridRStaW)
			{ 
				try { x = System.Convert.ToInt32(txtGridRStaW.Text); }
				catch { x = CSize.orgS[48]; }
				if ( x < 30 ) x = 30;
				else if ( x > 300 ) x = 300;
				txtGridRStaW.Text = x.ToString();
				CSize.prvS[48] = x;
				LocationSet();
			}
			// TextGepStopDb ----------------------------------------------
			else if ( obj == txtGepStopDb)
			{
				try 
				{ x = System.Convert.ToInt32(txtGepStopDb.Text); }
				catch
				{ x = CAkt.stopDb; }
				// stopDb is held to 0..200, and csDbMax below to 0..500.
				if ( x < 0 ) x = 0;
				if ( x > 200 ) x = 200;
				CAkt.stopDb = x;
				txtGepStopDb.Text = x.ToString();
			}
				// TextGepCsDbMax --------------------------------------------
			else if ( obj == txtGepCsDbMax)
			{
				try 
				{ x = System.Convert.ToInt32(txtGepCsDbMax.Text); }
				catch
				{ x = CAkt.csDbMax; }
				if ( x < 0 ) x = 0;
				if ( x > 500 ) x = 500;
				CAkt.csDbMax = x;
				txtGepCsDbMax.Text = x.ToString();
			}
		}
		/// <summary>
		/// Sets the default button for the box being typed in, so Enter triggers the matching
		/// new-entry button. The hour-count box also has its characters checked.
		/// </summary>
		private void Text_Changed (object obj, EventArgs e)
		// Beíráskor az alapértelmezett gombot állítja be,
		// az óraszámnál a beírt karaktereket ellenőrzi
		{
			string s;
			// A nevhez az Új nev gombot fuggeszti
			if ( obj == txtNev ) this.AcceptButton =  butNevUj;
				// A tanorahoz a Taná gombot fuggeszti
			else if ( obj == txtTanOk || obj == txtTanTa || obj == txtTanCs ) 
				this.AcceptButton =  butTanUj;
			else if ( obj == txtTanOraSzam )
			{
				this.AcceptButton =  butTanUj;
				s="";
				// txtBoxOraSzam ---------------------------------
				s = txtTanOraSzam.Text;
				// a beirt string leellenonrzese
				// csak szam lehet
				// nem kezdödhet 0 -val
				char[] carray = s.ToCharArray();
				int i = -1;
				int j = -1;
				foreach (char c1 in carray) 
				{
					i++;
					if (Char.IsDigit (c1) == false)
					{
						MessageBox.Show(CL.Get("1820"),CL.Get("0030"));
						j = i;
					}
					// Every '0' counts as invalid wherever it stands, not only at the start, so
					// the only characters kept are 1 to 9.
					if ( c1 == '0' )
					{
						MessageBox.Show(CL.Get("1820"),CL.Get("0030"));
						j = i;
					}
				}
				if ( j > -1 )
				{
					// Only the last offending character is removed here. Setting Text raises
					// TextChanged again, so the handler reruns until no bad character is left, and
					// the message shows again on each pass. Example: "a0" loses the '0' first and
					// the 'a' on the next pass.
					txtTanOraSzam.Text = s.Remove(j,1);
					txtTanOraSzam.Refresh();
				}
			}
		}
		private void txtBoxNev_KeyDown (object obj, System.Windows.Forms.KeyEventArgs e)
		{
			// Modifiers must equal exactly Ctrl+Alt+Shift. The combination toggles whether the
			// service print option is shown, and the setting is kept in CAkt.
			if ( e.Modifiers == ( Keys.Shift | Keys.Control | Keys.Alt) )
			{
				MessageBox.Show("Ctrl+Alt+Shift");
				CAkt.prServiceVisible = ! CAkt.prServiceVisible;
				rdoPrService.Visible = CAkt.prServiceVisible;
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void TextMindClear ()
		// A TextBox-okat kiírja a form text-hez, kiirtan -hoz, kiirnev -hez rendel
		// Figyelni kell a rendezési beállításokra
		{
			// Fejléc		--------------------------------------------------
			this.Text = CStr.OrarendFejlec();

			// Nev		--------------------------------------------------
			txtNev.Text = "";

			// Tan			--------------------------------------------------
			txtTanOk.Text = "";
			txtTanTa.Text = "";
			txtTanCs.Text = "";
			txtTanOraSzam.Text = "";
			lstCsat.Items.Clear();

			// Kap			--------------------------------------------------
			txtKapOwner.Text = "";
			txtKapMember.Text = "";
			lstKap.Items.Clear();

			// Nevsor			--------------------------------------------------
			txtOk.Text = "";
			txtTa.Text = "";
			txtCs.Text = "";
			txtHt.Text = "";
			txtHe.Text = "";

			// Oratábla		---------------------------------------------
			txtTan.Text = "";
			txtOra.Text = "";

			// Rend			---------------------------------------------
			txtRNev.Text = "";
			txtRTan.Text = "";
			txtRSta.Text = "";
		}
		public void TextEgyebClear ()
		// Napló és jegyzet törlése
		{
			// Napló			--------------------------------------------------
			txtNaplo.Text = "";

			// Jegyzet		--------------------------------------------------
			txtJegyzet.Text = "";
		}
		/// <summary>
		/// Writes the stored settings into the controls. Selector values that match no case leave
		/// those radio buttons as they were.
		/// </summary>
		public void ControlMindSet()
			// FormControl kerül kiírásra a struktúrákból
		{
			// Kiválasztás --------------------------------------------------
			// kinev
			switch ( CAkt.kiTip )
			{
				case CEnum.tip.ok: rdoNevOk.Checked = true; break;
				case CEnum.tip.ta: rdoNevTa.Checked = true; break;
				case CEnum.tip.cs: rdoNevCs.Checked = true; break;
				case CEnum.tip.ht: rdoNevHt.Checked = true; break;
				case CEnum.tip.he: rdoNevHe.Checked = true; break;
			}

			// Adatbázis --------------------------------------------------
			// Fájlbaírás beállítások
			if ( CAkt.dbElhDel )		chkDbElhFel.Checked =  true;
			if ( CAkt.dbFixDel )		chkDbElhFelFix.Checked =  true;
			if ( CAkt.dbForgasszam )	chkDbForgasszam.Checked =  true;
			if ( CAkt.dbKerHt )		chkDbKerHt.Checked =  true;
			if ( CAkt.dbKerHe )		chkDbKerHe.Checked =  true;
			if ( CAkt.dbKerOra )		chkDbKerOra.Checked =  true;
			if ( CAkt.dbKerOkt )		chkDbKerOkt.Checked =  true;
			if ( CAkt.dbOkTilt )		chkDbTiltOk.Checked =  true;
			if ( CAkt.dbTaTilt )		chkDbTiltTa.Checked =  true;
			if ( CAkt.dbCsTilt )		chkDbTiltCs.Checked =  true;
			if ( CAkt.dbHeTilt )		chkDbTiltHe.Checked =  true;
			// Gépkor és csenget figyelés
			if ( CAkt.ruFigyelNev )		chkGepNev.Checked =  true;
			if ( CAkt.ruFigyelPer )		chkGepPer.Checked =  true;
			if ( CAkt.ruFigyelHetiDb )	chkGepHetiDb.Checked =  true;
			txtGepStopDb.Text = CAkt.stopDb.ToString();
			// Service gomb
			rdoPrService.Visible = CAkt.prServiceVisible;

			// Nyomtat --------------------------------------------------
			// PrMitIr
			switch ( CAkt.prMitIr )
			{
				// prLap, prSor and prTan enable both groups, and only prTan enables rdoPrTa. The
				// other layouts disable both groups and do not touch rdoPrTa.
				case CEnum.prMit.prLap:
					rdoPrLap.Checked =  true;
					rdoPrTa.Enabled = false;
					grbPrDralariaTip.Enabled =  true;
					grbPrNapOra.Enabled =  true;
					break;
				case CEnum.prMit.prSor:
					rdoPrSor.Checked =  true;
					rdoPrTa.Enabled = false;
					grbPrDralariaTip.Enabled =  true;
					grbPrNapOra.Enabled =  true;
					break;
				case CEnum.prMit.prTan:
					rdoPrTan.Checked =  true;
					rdoPrTa.Enabled = true;
					grbPrDralariaTip.Enabled =  true;
					grbPrNapOra.Enabled =  true;
					break;
				case CEnum.prMit.prFel:
					rdoPrFel.Checked =  true;
					grbPrDralariaTip.Enabled = false;
					grbPrNapOra.Enabled = false;
					break;
				case CEnum.prMit.prNev:
					rdoPrNev.Checked =  true;
					grbPrDralariaTip.Enabled = false;
					grbPrNapOra.Enabled = false;
					break;
				case CEnum.prMit.prKap:
					rdoPrKap.Checked =  true;
					grbPrDralariaTip.Enabled = false;
					grbPrNapOra.Enabled = false;
					break;
				case CEnum.prMit.prTilt:
					rdoPrTilt.Checked =  true;
					grbPrDralariaTip.Enabled = false;
					grbPrNapOra.Enabled = false;
					break;
				case CEnum.prMit.prService:
					rdoPrService.Checked = true;
					grbPrDralariaTip.Enabled =  false;
					grbPrNapOra.Enabled = false;
					break;
				default:
					break;
			}
			// PrDralariaTip
			switch ( CAkt.prDralariaTip )
			{
				case CEnum.tip.ok: rdoPrOk.Checked =  true; break;
				case CEnum.tip.ta: rdoPrTa.Checked =  true; break;
				case CEnum.tip.cs: rdoPrCs.Checked =  true; break;
				case CEnum.tip.he: rdoPrHe.Checked =  true; break;
			}
			// PrNaptol prNapIg prOraTol prOraIg
			txtPrNapK.Text = CAkt.prNapK.ToString();
			txtPrNapZ.Text = CAkt.prNapZ.ToString();
			txtPrOraK.Text = CAkt.prOraK.ToString();
			txtPrOraZ.Text = CAkt.prOraZ.ToString();

			// Beosztas --------------------------------------------------
			// Napdb
			switch ( CAkt.napDb )
			{
				case 5: rdoNapDb5.Checked =  true; break;
				case 6: rdoNapDb6.Checked =  true; break;
				case 10:  rdoNapDb10.Checked =  true; break;
			}

			// Rend --------------------------------------------------
			// Rács
			txtGridRNevH.Text = CSize.prvS[40].ToString();
			txtGridRTanH.Text = CSize.prvS[45].ToString();
			txtGridRStaH.Text = CSize.prvS[50].ToString();
			// A value of 1 in prvS[39], [44] or [49] means automatic row height. The matching
			// height box is disabled then.
			if ( CSize.prvS[39] == 1 )
			{
				chkGridRNevH.Checked = true;
				txtGridRNevH.Enabled = false;
			} else
			{
				chkGridRNevH.Checked = false;
				txtGridRNevH.Enabled = true;
			}
			if ( CSize.prvS[44] == 1 )
			{
				chkGridRTanH.Checked = true;
				txtGridRTanH.Enabled = false;
			} else
			{
				chkGridRTanH.Checked = false;
				txtGridRTanH.Enabled = true;
			}
			if ( CSize.prvS[49] == 1 )
			{
				chkGridRStaH.Checked = true;
				txtGridRStaH.Enabled = false;
			} else
			{
				chkGridRStaH.Checked = false;
				txtGridRStaH.Enabled = true;
			}
			txtGridRNevW.Text = CSize.prvS[38].ToString();
			txtGridRTanW.Text = CSize.prvS[43].ToString();
			txtGridRStaW.Text = CSize.prvS[48].ToString();
			// Rács rértékei
			CPnt pnt = new CPnt(1,0);
			CPnt.DralariaPntSet(dgvRNev,pnt);
			CPnt.DralariaPntSet(dgvRTan,pnt);

			// Gépkor és csenget --------------------------------------------------
			txtGepCsDbMax.Text = CAkt.csDbMax.ToString();
			txtGepStopDb.Text = CAkt.stopDb.ToString();
		}
		/// <summary>
		/// Indices 0..35 must stay in step with LocationSet. The schedule-grid sizes from 38 up,
		/// written by Text_Leave, are not gathered here.
		/// </summary>
		public void LocationGet()
		// Az aktuális méreteket összegyűjti és a CSize.prvS -ben tárolja el
		// Csak mentésnél kerül meghívásra
		{
			// Méretek beolvasása --------------------------------------------------
			// cFormVez
			CSize.prvS[0] = panTop.Height;
			CSize.prvS[1] = tabTan.Width;
			CSize.prvS[2] = tabCs.Width;
			CSize.prvS[3] = tabTa.Width;
			CSize.prvS[4] = tabOk.Width;
			CSize.prvS[5] = panHtHe.Height;
			CSize.prvS[6] = tabHt.Width;
			// 1, cDralaria
			CSize.prvS[7] = tabDralaria.Width;
			// A cDralaria DataGridView-jainak hossz méretezésé
			CSize.prvS[8] = dgvOk.Columns[0].Width;
			CSize.prvS[9] = dgvOk.Columns[1].Width;
			CSize.prvS[10] = dgvOk.Columns[2].Width;
			CSize.prvS[11] = dgvTa.Columns[0].Width;
			CSize.prvS[12] = dgvTa.Columns[1].Width;
			CSize.prvS[13] = dgvTa.Columns[2].Width;
			CSize.prvS[14] = dgvCs.Columns[0].Width;
			CSize.prvS[15] = dgvCs.Columns[1].Width;
			CSize.prvS[16] = dgvCs.Columns[2].Width;
			CSize.prvS[17] = dgvHt.Columns[0].Width;
			CSize.prvS[18] = dgvHt.Columns[1].Width;
			CSize.prvS[19] = dgvHt.Columns[2].Width;
			CSize.prvS[20] = dgvHe.Columns[0].Width;
			CSize.prvS[21] = dgvHe.Columns[1].Width;
			CSize.prvS[22] = dgvHe.Columns[2].Width;
			CSize.prvS[23] = dgvTan.Columns[0].Width;
			CSize.prvS[24] = dgvTan.Columns[1].Width;
			CSize.prvS[25] = dgvTan.Columns[2].Width;
			CSize.prvS[26] = dgvTan.Columns[3].Width;
			CSize.prvS[27] = dgvTan.Columns[4].Width;
			CSize.prvS[28] = dgvTan.Columns[5].Width;
			CSize.prvS[29] = dgvTan.Columns[6].Width;
			CSize.prvS[30] = dgvOra.Columns[0].Width;
			CSize.prvS[31] = dgvOra.Columns[1].Width;
			CSize.prvS[32] = dgvOra.Columns[2].Width;
			CSize.prvS[33] = dgvOra.Columns[3].Width;
			CSize.prvS[34] = dgvOra.Columns[4].Width;
			CSize.prvS[35] = dgvOra.Columns[5].Width;
		}
		/// <summary>
		/// Applies the stored prvS sizes to the controls. Each schedule grid must already have at
		/// least 13 columns and 17 rows, or the indexing here throws.
		/// </summary>
		public void LocationSet()
		// Az aktuális méteket beíra a kigyűjtött (CsSize.prvS) hely elemekből
		// 1) Form kezdeti indulása majd betöltödés után
		// N) Vissza és Előre gombok megnyomása után
		// A gombok megnyomása után minden beállítás visszatöltődik
		// az adott form minden textboxába vagy a beállítások tabján minden helyre, gombra
		{
			int wNev,wDralaria,sor;
			panTop.Height =  CSize.prvS[0];
			tabTan.Width =  CSize.prvS[1];
			tabCs.Width =  CSize.prvS[2];
			tabTa.Width =  CSize.prvS[3];
			tabOk.Width =  CSize.prvS[4];
			panHtHe.Height =  CSize.prvS[5];
			tabHt.Width =  CSize.prvS[6];
			// 1, cDralaria
			tabDralaria.Width =  CSize.prvS[7];
			// A cDralaria DataGridView-jainak hossz, sorméretezésé
			dgvOk.Columns[0].Width =  CSize.prvS[8];
			dgvOk.Columns[1].Width =  CSize.prvS[9];
			dgvOk.Columns[2].Width =  CSize.prvS[10];
			dgvTa.Columns[0].Width =  CSize.prvS[11];
			dgvTa.Columns[1].Width =  CSize.prvS[12];
			dgvTa.Columns[2].Width =  CSize.prvS[13];
			dgvCs.Columns[0].Width =  CSize.prvS[14];
			dgvCs.Columns[1].Width =  CSize.prvS[15];
			dgvCs.Columns[2].Width =  CSize.prvS[16];
			dgvHt.Columns[0].Width =  CSize.prvS[17];
			dgvHt.Columns[1].Width =  CSize.prvS[18];
			dgvHt.Columns[2].Width =  CSize.prvS[19];
			dgvHe.Columns[0].Width =  CSize.prvS[20];
			dgvHe.Columns[1].Width =  CSize.prvS[21];
			dgvHe.Columns[2].Width =  CSize.prvS[22];
			dgvTan.Columns[0].Width =  CSize.prvS[23];
			dgvTan.Columns[1].Width =  CSize.prvS[24];
			dgvTan.Columns[2].Width =  CSize.prvS[25];
			dgvTan.Columns[3].Width =  CSize.prvS[26];
			dgvTan.Columns[4].Width =  CSize.prvS[27];
			dgvTan.Columns[5].Width =  CSize.prvS[28];
			dgvTan.Columns[6].Width =  CSize.prvS[29];
			dgvOra.Columns[0].Width =  CSize.prvS[30];
			dgvOra.Columns[1].Width =  CSize.prvS[31];
			dgvOra.Columns[2].Width =  CSize.prvS[32];
			dgvOra.Columns[3].Width =  CSize.prvS[33];
			dgvOra.Columns[4].Width =  CSize.prvS[34];
			dgvOra.Columns[5].Width =  CSize.prvS[35];

			// Column 0 holds the hour. Columns 1..12 are the days. Days beyond napDb must be
			// hidden explicitly, because columns shown earlier for more days stay visible
			// otherwise. Example: napDb 5 shows columns 1..5 and hides 6..12.
			dgvRNev.Columns[0].Width =  CSize.prvS[36];
			wNev = CSize.prvS[38];
			for (int i = 0; i < 12; i++)
			{
				if ( i < CAkt.napDb)
				{
					dgvRNev.Columns[i+1].Visible = true;
					dgvRNev.Columns[i+1].Width =  wNev;
				}
				else
					dgvRNev.Columns[i+1].Visible = false; // Inicializálni is kell, mert a beolvasott adat meg van hagyva
			}
			// With flag 1 the rows size to their content. Otherwise the 17 data rows (0..16) get
			// the fixed height, and the header is left out.
			if ( CSize.prvS[39] == 1 )
				dgvRNev.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			else
			{
				for (sor = 0; sor < 17; sor++)
					dgvRNev.Rows[sor].Height =  CSize.prvS[40]; // Header kihagya
			}

			dgvRTan.Columns[0].Width =  CSize.prvS[41];
			wDralaria = CSize.prvS[43];
			for (int i = 0; i < 12; i++)
			{
				if ( i < CAkt.napDb)
				{
					dgvRTan.Columns[i+1].Visible = true;
					dgvRTan.Columns[i+1].Width =  wDralaria;
				}
				else
					dgvRTan.Columns[i+1].Visible = false; // Inicializálni is kell, mert a beolvasott adat meg van hagyva
			}
			if ( CSize.prvS[44] == 1 )
				dgvRTan.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			else
			{
				for (sor = 0; sor < 17; sor++)
					dgvRTan.Rows[sor].Height =  CSize.prvS[45];
			}

			dgvRSta.Columns[0].Width =  CSize.prvS[46];
			wDralaria = CSize.prvS[48];
			for (int i = 0; i < 12; i++)
			{
				if ( i < CAkt.napDb)
				{
					dgvRSta.Columns[i+1].Visible = true;
					dgvRSta.Columns[i+1].Width = wDralaria;
				}
				else
					dgvRSta.Columns[i+1].Visible = false; // Inicializálni is kell, mert a beolvasott adat meg van hagyva
			}
			if ( CSize.prvS[49] == 1 )
				dgvRSta.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			else
			{
				for (sor = 0; sor < 17; sor++)
					dgvRSta.Rows[sor].Height =  CSize.prvS[50];
			}
		}
		/// <summary>
		/// The order matters. Original sizes are restored first, then LocationSet applies them, and
		/// then ControlMindSet shows the restored values in the boxes.
		/// </summary>
		public void Visszarendez()
		// Méretek visszaállítása, majd a méretek
		// és a Control-ok beállítása
		{
			CSize.OrginalVissza();
			LocationSet();
			// Itt a Tbox-okat, chk-okat nem kell rendezni mert vissza
			ControlMindSet();
		}
		public void MentesInit()
		// Mentés, insert előtt méegyűjti a méreteket
		{
			// Sizes are gathered before saving so that the file gets the current layout.
			LocationGet();
			CSize.MentSize();
		}
		public void MegnyitSizeAdat()
		// Méretadatok olvasása a txt fájlból,
		{
			// The sizes are read first and then applied to the controls.
			CSize.OlvasSize();
			LocationSet();
		}
		// Megjelenítés --------------------------------------------------------------
		public int[] KiTanElemGet()
		// visszatér a kiválasztott számokkal
		// visszatérési értéke egy int tömb
		// 0-dik elem a tanid ami -1 ha nem volt kiválasztva semmi
		// 1-dik elem az elemNr ami -1 ha nem volt kiválasztva semmi
		// 2-dik elem az oraNr ami -1 ha nem tartozik az elemhez kiválasztás
		// ahol DGV -ről kell beolvasdni ott előtte meg kell vizsgálni
		// hogy volt e earasztás	
		{
			// The result is {tanId, elemNr, oraNr}. Each entry stays -1 until its check passes,
			// and they are filled from the left, so a later entry is set only if the earlier ones
			// are.
			int[] tanIdElemOra = new int[3] ;
			tanIdElemOra[0] = -1;
			tanIdElemOra[1] = -1;
			tanIdElemOra[2] = -1;
			if ( dgvTan.CurrentCell == null ) // nem kiválasztott automatikusan az elemet
				return tanIdElemOra;
			int iri = dgvTan.CurrentCell.RowIndex;
			if ( iri < 0 ) // nem volt beolvasás
				return tanIdElemOra;	
			// kiTanId Beolvasása a gridből
			DataGridViewRow DGVR = dgvTan.CurrentRow;
			// Cell 0 holds the id padded to width 4 by KiirTan. Convert.ToInt32 accepts the
			// leading spaces.
			int tanId = System.Convert.ToInt32(DGVR.Cells[0].Value);
			string elemNrSt = DGVR.Cells[1].Value.ToString();
			int elemNr = 0;
			// Cell 1 is empty for a single-element subject, so elemNr stays 0. Otherwise it holds
			// ":n" with n counted from 1. Example: ":3" gives elemNr 2.
			if ( elemNrSt != "" )
				elemNr = System.Convert.ToInt32(elemNrSt.Substring(1)) - 1;
			// Ellenörízni kell hogy
			// volt kiválasztás kategóriában és ott is
			CTan tan = CTan.TanGet(tanId);
			if ( tan == null ) // a Dgv-ről hibás adatot hoztunk be
				return tanIdElemOra; // ez eldönti, hogy volt e szinkron
			else 
			{
				if ( elemNr < 0 || elemNr >= tan.elemDb ) // Hibás Dgv-beolvasás
					return tanIdElemOra; // ez eldönti, hogy volt e szinkron
				else // A dgv-beolvasás, kategórián belül is sikeres volt
				{
					tanIdElemOra[0] = tanId;
					tanIdElemOra[1] = elemNr;
					// Ezek után az óra választás tilos, csermélt kategória mellett
					// ezét itt lehet foglalkozni vele.
					if ( dgvOra.CurrentCell == null ) // nem kiválasztott automatikusan az elemet
						return tanIdElemOra;
					int oraIri = dgvOra.CurrentCell.RowIndex;
					// A row index at or past tan.oraDb leaves oraNr at -1.
					if ( oraIri < 0 || oraIri >= tan.oraDb ) // hibás kiválasztás, az elem végén túli
						           // vagy nem létező akromosszó órájú tantárgy miatt
						return tanIdElemOra;
					tanIdElemOra[2] = oraIri;
					// ez az óra kiválasztásnál a sikeres beolvasás
					// mivel az elemhez hozzá tartozó óra létezett
					// egyértelmű lett, ami a tantárgy miatt jött létre
					return tanIdElemOra;
				}
			}
		}
		public void KiirGridMind ()
		{
			KiirNevMind(0); // Nevekhez (Óraszám is változhatott) a rács
			KiirTanMind(0); // Tantárgy a tanárral + az egy érvényes elemhez tartozó órák
			// Each Init runs before its Kiir call so the grid shows freshly computed data.
			// KiirRSta has no init step here.
			CAkt.RNevInit();
			KiirRNev();	// Rendbeosztás elméleti a neveknek
			CAkt.RTanInit();
			KiirRTan(); // RTan
			KiirRSta(); // RSta
		}
		public void KiirNevMind (int pOsz)
		// Mindegyik Nev-táblázathoz hozzárendeli a nevet pSorrendbe
		// anyja a KiTanIttolMind
		// mindenütt Ossz - ra rendez
		{
			KiirNev(CEnum.tip.ok,pOsz);
			KiirNev(CEnum.tip.ta,pOsz);
			KiirNev(CEnum.tip.cs,pOsz);
			KiirNev(CEnum.tip.ht,pOsz);
			KiirNev(CEnum.tip.he,pOsz);
		}
		/// <summary>
		/// pTip selects the grid: 0 Ok, 1 Ta, 2 Cs, 4 Ht, 5 He. Any other value does nothing. pSort
		/// 0 sorts by name ascending and 2 by column 2 descending. Any other value keeps the
		/// collection order.
		/// </summary>
		public void KiirNev (int pTip,int pSort)
		// Egy Nev-DGV -hez rendeli (Ok, Ta, Cs, Ht, He) a nevet
		// a DGV dataRow -nak a neve volt eredetileg
		// 0 - név rendezés szerint (más kategóriával rendezni)
		// 1 - bejövetelkor (más kategóriával rendezni)
		// 2 - óraszám rendezés szerint (más kategóriával rendezni)
		{
			int i;
			CNev nev;
			string[] sarray;
			switch (pTip)
			{
				case CEnum.tip.ok:
					dgvOk.Rows.Clear();
					for ( i = 0; i < CNev.collNev.Count; i++ )
					{
						nev = (CNev)CNev.collNev[i];
						if ( nev.tip == pTip )
						{
							sarray = new string[3];
							sarray[0] = nev.nev;
							// Hours are padded to width 3 so that text ordering matches numeric
							// order up to 999.
							sarray[1] = nev.osszOra.ToString().PadLeft(3);
							sarray[2] = nev.jel.ToString();
							dgvOk.Rows.Add(sarray);
						}
					}
					if ( pSort == 0 )
						dgvOk.Sort(dgvOk.Columns[0],ListSortDirection.Ascending);
					else if ( pSort == 2 )
						dgvOk.Sort(dgvOk.Columns[2],ListSortDirection.Descending);
					break;
				case CEnum.tip.ta:
					dgvTa.Rows.Clear();
					for ( i = 0; i < CNev.collNev.Count; i++ )
					{
						nev = (CNev)CNev.collNev[i];
						if (  nev.tip == pTip )
						{
							sarray = new string[3];
							sarray[0] = nev.nev;
							sarray[1] = nev.osszOra.ToString().PadLeft(3);
							sarray[2] = nev.jel.ToString();
							dgvTa.Rows.Add(sarray);
						}
					}
					if ( pSort == 0 )
						dgvTa.Sort(dgvTa.Columns[0],ListSortDirection.Ascending);
					else if ( pSort == 2 )
						dgvTa.Sort(dgvTa.Columns[2],ListSortDirection.Descending);
					break;
				case CEnum.tip.cs:
					dgvCs.Rows.Clear();
					for ( i = 0; i < CNev.collNev.Count; i++ )
					{
						nev = (CNev)CNev.collNev[i];
						if ( nev.tip == pTip)
						{
							sarray = new string[3];
							sarray[0] = nev.nev;
							sarray[1] = nev.osszOra.ToString().PadLeft(3);
							sarray[2] = nev.jel.ToString();
							dgvCs.Rows.Add(sarray);
						}
					}
					if ( pSort == 0 )
						dgvCs.Sort(dgvCs.Columns[0],ListSortDirection.Ascending);
					else if ( pSort == 2 )
						dgvCs.Sort(dgvCs.Columns[2],ListSortDirection.Descending);
					break;
				case CEnum.tip.ht:
					dgvHt.Rows.Clear();
					for ( i = 0; i < CNev.collNev.Count; i++ )
					{
						nev = (CNev)CNev.collNev[i];
						if ( nev.tip == pTip )
						{
							sarray = new string[3];
							sarray[0] = nev.nev;
							sarray[1] = nev.osszOra.ToString().PadLeft(3);
							sarray[2] = nev.jel.ToString();
							dgvHt.Rows.Add(sarray);
						}
					}
					if ( pSort == 0 )
						dgvHt.Sort(dgvHt.Columns[0],ListSortDirection.Ascending);
					else if ( pSort == 2 )
						dgvHt.Sort(dgvHt.Columns[2],ListSortDirection.Descending);
					break;
				case CEnum.tip.he:
					dgvHe.Rows.Clear();
					for ( int j = 0; j < CNev.collNev.Count; j++ )
					{
						nev = (CNev)CNev.collNev[j];
						if ( nev.tip == pTip)
						{
							sarray = new string[3];
							sarray[0] = nev.nev;
							sarray[1] = nev.osszOra.ToString().PadLeft(3);
							sarray[2] = nev.jel.ToString();
							dgvHe.Rows.Add(sarray);
						}
					}
					if ( pSort == 0 )
						dgvHe.Sort(dgvHe.Columns[0],ListSortDirection.Ascending);
					else if ( pSort == 2 )
						dgvHe.Sort(dgvHe.Columns[2],ListSortDirection.Descending);
					break;
			}
		}
		public void KiirNevJavMind ()
		// Az összes nevsor adatanak óraszám és jel oszlop adatait javsítja
		// amit a collection-ből nyer az adott allec-ből és nev alapján kigyűjt
		{
			int tip;
			string nev;
			for ( int i = 0; i < CNev.collNev.Count;i++)
			{
				CNev nevc = (CNev)CNev.collNev[i];
				tip = nevc.tip;
				nev = nevc.nev;
				KiirNevJav(tip,nev);
			}
		}
		/// <summary>
		/// Only the first row whose name is exactly equal is updated and selected. An empty or
		/// unknown name returns without any change.
		/// </summary>
		public void KiirNevJav (int pTip, string pNev)
		// Az adott nev adatait javítja vagy ki
		// kitörles csak tanarorablokkolasnal kell hogy legyen
		// mert a kollekcioval kiirt nev, az mindig letezik
		{
			if ( pNev.Equals("") ) return; // Üres írás nem végezhetünk semmit
			CNev nev = CNev.NevGet(pTip,pNev); 
			if ( nev == null ) return; // ha még nem létezett az adott nev akkor crash
			string s1 = nev.osszOra.ToString();
			string s2 = nev.jel.ToString();
			int i;
			string s;
			switch (pTip)
			{
				case CEnum.tip.ok:
					for ( i = 0; i < dgvOk.RowCount; i++ )
					{
						s = dgvOk.Rows[i].Cells[0].Value.ToString();
						if ( pNev.Equals(s) )
						{
							dgvOk.Rows[i].Cells[1].Value = s1;
							dgvOk.Rows[i].Cells[2].Value = s2;
							dgvOk.Rows[i].Selected = true;
							break;
						}
					}
					break;
				case CEnum.tip.ta:
					for ( i = 0; i < dgvTa.RowCount; i++ )
					{
						s = dgvTa.Rows[i].Cells[0].Value.ToString();
						if ( pNev.Equals(s) )
						{
							dgvTa.Rows[i].Cells[1].Value = s1;
							dgvTa.Rows[i].Cells[2].Value = s2;
							dgvTa.Rows[i].Selected = true;
							break;
						}
					}
					break;
				case CEnum.tip.cs:
					for ( i = 0; i < dgvCs.RowCount; i++ )
					{
						s = dgvCs.Rows[i].Cells[0].Value.ToString();
						if ( pNev.Equals(s) )
						{
							dgvCs.Rows[i].Cells[1].Value = s1;
							dgvCs.Rows[i].Cells[2].Value = s2;
							dgvCs.Rows[i].Selected = true;
							break;
						}
					}
					break;
				case CEnum.tip.ht:
					for ( i = 0; i < dgvHt.RowCount; i++ )
					{
						s = dgvHt.Rows[i].Cells[0].Value.ToString();
						if ( pNev.Equals(s) )
						{
							dgvHt.Rows[i].Cells[1].Value = s1;
							dgvHt.Rows[i].Cells[2].Value = s2;
							dgvHt.Rows[i].Selected = true;
							break;
						}
					}
					break;
				case CEnum.tip.he:
					for ( i = 0; i < dgvHe.RowCount; i++ )
					{
						s = dgvHe.Rows[i].Cells[0].Value.ToString();
						if ( pNev.Equals(s) )
						{
							dgvHe.Rows[i].Cells[1].Value = s1;
							dgvHe.Rows[i].Cells[2].Value = s2;
							dgvHe.Rows[i].Selected = true;
							break;
						}
					}
					break;
			}
		}
		public void KiirTanMind (int pSort)
		// Egy tantárgyhoz rendeli hozzá a tanarórákat
		{
			int tanId;
			dgvTan.Rows.Clear();
			dgvOra.Rows.Clear();
			for ( int i = 0; i < CTan.collTan.Count; i++ )
			{
				CTan tan = (CTan)CTan.collTan[i];
				tanId = tan.tanId;
				KiirTan(tanId);
			}
			// Column 0 is padded to width 4 in KiirTan, so the ascending text sort follows numeric
			// id order up to 9999.
			if ( pSort == 0 )
				dgvTan.Sort(dgvTan.Columns[0],ListSortDirection.Ascending);
			else if ( pSort == 6 )
				dgvTan.Sort(dgvTan.Columns[6],ListSortDirection.Descending);
		}
		/// <summary>
		/// Adds one dgvTan row per element, taken from hour 0 of that element.
		/// </summary>
		public void KiirTan (int pTanId)
		// Az egy tantárgyhoz rendeli hozzá a tanarórákat
		// ha még nem létezik akkor csak elemet ad neki
		// így lehet inicializálni a tantárgyat a DGV-ben, ahol csak a tantárgy a
		// a primaer kulcs
		// ha egy elemnél több van akkor a legelső elem legelső sora a
		// főelem ami, csak annyit mutat, hg ezt át kell kattinteni
		// hogy a többi elem is éerelmessé váljon.
		{
			if ( pTanId < 0 ) return;
			CTan tan = CTan.TanGet(pTanId);
			for (int j = 0; j < tan.elemDb; j++)
			{
				COra ora = tan.matOra[j,0];
				string[] rs = new string[7];
				rs[0] = ora.tanId.ToString().PadLeft(4);
				rs[1] = "";
				// The ":n" label appears only when there are several elements, with n = elemNr +
				// 1. KiTanElemGet parses it back. Example: elemNr 0 shows ":1".
				if ( tan.elemDb > 1 ) rs[1] = ":" + (ora.elemNr + 1);
				rs[2] = ora.ta;
				rs[3] = ora.ok;
				rs[4] = ora.cs;
				rs[5] = ora.suly.ToString().PadLeft(4);
				rs[6] = ora.jel.ToString();
				dgvTan.Rows.Add(rs);
			}
		}
		public void KiirOraMind (int pTanId, int pElemNr)
		// Az óratábla
		{
			dgvOra.Rows.Clear();
			CTan tan = CTan.TanGet(pTanId);
			for ( int i = 0; i < tan.oraDb; i++)
			{
				// The rows follow the hour index within the chosen element, so row i is hour i.
				COra ora = tan.matOra[pElemNr,i];
				string[] os = new string[6];
				os[0] = ora.ora.ToString();
				os[1] = CStr.ElhTxt(ora.elh, ora.pnt);
				os[2] = ora.ht;
				os[3] = ora.he;
				os[4] = CStr.KerTxt(ora.ker);
				os[5] = CStr.OktTxt(ora.okt);
				dgvOra.Rows.Add(os);
			}
		}
		/// <summary>
		/// Row pOraNr is taken to be hour pOraNr. dgvOra must therefore hold the same subject and
		/// element that KiirOraMind filled.
		/// </summary>
		public void KiirOraJav (int pTanId, int pElemNr, int pOraNr)
			// Az DGV óra adatait javítja amit a collectionból nyer ki
		{
			CTan tan = CTan.TanGet(pTanId);
			COra ora = tan.matOra[pElemNr,pOraNr];
			dgvOra.Rows[pOraNr].Cells[0].Value = ora.ora.ToString();
			dgvOra.Rows[pOraNr].Cells[1].Value = CStr.ElhTxt(ora.elh, ora.pnt);
			dgvOra.Rows[pOraNr].Cells[2].Value = ora.ht;
			dgvOra.Rows[pOraNr].Cells[3].Value = ora.he;
			dgvOra.Rows[pOraNr].Cells[4].Value = CStr.KerTxt(ora.ker);
			dgvOra.Rows[pOraNr].Cells[5].Value = CStr.OktTxt(ora.okt);
		}
		public void KiirKap (int pTip)
		//  A lstKap -ot tölti fel
		//  A kap.matkap -t rendezi táblázadba
		//  Itt beolvasott kap (CAkt.kiOwner) a listbox
		{
			// With no owner the list is left as it is, not cleared.
			if ( CAkt.kiOwner == null || CAkt.kiOwner.Length < 1 ) return;
			string s;
			string[] sarray = CKap.KapGet(pTip,CAkt.kiOwner);
			lstKap.Items.Clear();
			for ( int j = 0; j < sarray.Length; j++ )
			{
				s = sarray[j];
				lstKap.Items.Add(s);
			}
		}
		private void KiirCsat()
		// Az adott kiválasztott tan elemhez ad egy listet a lstCsat -ban
		// az adott tan-ba csak érvényes elemeit raktuk be
		{
			// A negative start id only shows a message and keeps the current list contents.
			int tanId = CCsat.kiTanIdStart;
			if ( tanId < 0 )
			{
				MessageBox.Show(CL.Get("0070"),CL.Get("2502"));
			} else 
			{
				lstCsat.Items.Clear();

				CTan tan = CTan.TanGet(tanId);
				for (int j = 0; j < tan.elemDb; j++)
					lstCsat.Items.Add(CStr.TanTxt(tanId,j));
			}
		}
		// DRALARIA -----------------------------------------------
		public void KiirRNev ()
		// A felosztas eszvesei utan az egyes neveknek kiirja hol rendezik be
		{
			// Rows 0..16 show the hour in column 0, and day j goes to column j+1. dralariaNev must
			// therefore cover 17 rows and napDb days.
			for ( int i = 0; i <= (int)cMax.Ora; i++ )
			{
				dgvRNev.Rows[i].Cells[0].Value = i.ToString();
				for ( int j = 0; j < CAkt.napDb; j++ )
					dgvRNev.Rows[i].Cells[j+1].Value = CAkt.dralariaNev[i,j];
			}
		}
	}
}
