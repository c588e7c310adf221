/*
 * Holds the program's shared state as static fields, together with the routines that reset, empty
 * and re-run set-up on it. The open routines in CFile02 call AllomanyDel(true) to empty every
 * collection before loading. That call then relies on ParamInit and KivMindInit to restore
 * defaults. AllomanyAkt runs the collections' set-up calls in a fixed order and flags the state as
 * unsaved. NevKeres and NevSzabad use the jel flags on CNev and COra entries as marks. Both first
 * clear those flags through JelMindInit, so marks from an earlier search on those entries are
 * dropped before new ones are set.
 */
using System;
using System.Windows.Forms;

namespace torvaDex
{
	//**---------------------------------------------------
	public class CAkt
	{
		/// <summary>
		/// Unsaved-changes flag. The open routines in CFile02 ask to save while it is true, and a
		/// save that leaves it true stops the open. AllomanyAkt and the open routines set it;
		/// ParamInit clears it.
		/// </summary>
		public static bool menteni = true;
		public static string kiOwner = "", kiMember = "";
		/// <summary>
		/// Name used when no file is loaded. ParamStartInit sets it, and both readers fall back to
		/// it when their dialog is cancelled or the file is rejected.
		/// </summary>
		public const string initFileNev = "noname.dralaria";
		public static string fileNev;
		/// <summary>
		/// ParamStartInit sets 5 and Megnyitas02 takes the value from the file. ParamInit copies it
		/// into prNapZ only at the moment it runs.
		/// </summary>
		public static int napDb;
		public static int kezdoOra;
		public static int nyelv;
		public static int csDbMax;

		public static int stopDb;

		public static string naplo;
		public static string jegyzet;
		public static int kiTip;
		public static string kiOk;
		public static string kiTa;
		public static string kiCs;
		public static string kiHt;
		public static string kiHe;
		public static int kiKod;

		// Program beállítások
		public static bool dbElhDel;
		public static bool dbFixDel;
		public static bool dbForgasszam;
		public static bool dbOkTilt;	// Ok-ok tiltás betartása
		public static bool dbTaTilt;	// Tárgy-tárgy tiltás betartása
		public static bool dbCsTilt;	// Csoport-csoport tiltás betartása
		public static bool dbHeTilt;	// Helyiség-helyiség tiltás betartása

		public static bool dbKerHt;     // Helyiség-típusok keresése
		public static bool dbKerHe;		// Helyiségek keresése
		public static bool dbKerOra;	// Óráforgatás keresése
        public static bool dbKerOkt;

		// Optimalizálás
		public static bool ruFigyelNev;
		public static bool ruFigyelPer;
		public static bool ruFigyelHetiDb;
		public static bool ruFigyelDebug;
		public static bool ruFigyelCsDb;
		public static bool ruFigyelStopDb;
		public static int ruFutasTip;
		public static int ruTanKivTip;
		public static int ruElhdoDb;
		public static int ruOptSzint;

		// Nézet
		public static int prMitIr;
		public static int prDralariaTip;
		public static int prHovaIr;
		public static int prCellaTip;
		public static int prNapK, prNapZ;
		public static int prOraK, prOraZ;
		public static bool prServiceVisible;

		/// <summary>
		/// The R...Init methods reset these grids. Their loops reach rows 0 through cMax.Ora and
		/// columns below cMax.NapDb, so those limits must stay inside 17 and 12.
		/// </summary>
		public static string[,] dralariaNev = new string[17, 12];
		public static string[,] dralariaTan = new string[17, 12];
		public static int[,] dralariaSta = new int[17, 12];


		/// <summary>
		/// Private constructor: every member is static and used through the class name.
		/// </summary>
		private CAkt()
		{
		}
		//---------------------
		public static void AllomanyAkt()
		{
			// The status grid is cleared by RStaInit between the CNev steps and the CTan steps.
			// Changing this order changes which calls see an empty grid.
			CTan.CollTanSet();
			CNev.CollNevOraiSet();
			CNev.CollNevTiltSet();
			CNev.CollNevElhInit();
			RStaInit();
			CTan.CollTanElhSet();
			CNev.CollNevOraSzumSet();

			menteni = true;
		}

		//---------------------
		public static void AllomanyDel(bool pTip)
		{
			// With pTip false, up to four yes/no questions decide what is deleted. With pTip true,
			// every collection goes without asking. Both paths then clear the Nev2002 table and
			// reset settings, ki selections and CTan weights.
			DialogResult rc;
			bool oraDel;

			// Kötelező elölől törlés, mert a fixet nem lehet törölni, de fordítva a letiltják
			CTan.CollTanElhDel((int)cElh.Fix);
			RStaInit();

			if (pTip == false)
			{
				oraDel = false;
				rc = MessageBox.Show(CL.Get("2306") + ": " + CL.Get("1704"), CL.Get("0036"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (rc == DialogResult.Yes)
				{
					oraDel = true;
					COra.CollOraDel();
					CTan.CollTanDel();
				}
				rc = MessageBox.Show(CL.Get("2306") + ": " + CL.Get("1825"), CL.Get("0036"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (rc == DialogResult.Yes)
				{
					CTilt.CollTiltDel();
				}
				// The third and fourth questions are only offered when the first answer deleted
				// the lessons.
				if (oraDel == true)
				{
					rc = MessageBox.Show(CL.Get("2306") + ": " + CL.Get("2402"), CL.Get("0036"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (rc == DialogResult.Yes)
					{
						CKap.CollKapDel();
					}
				}
				if (oraDel == true)
				{
					rc = MessageBox.Show(CL.Get("2306") + ": " + CL.Get("1732"), CL.Get("0036"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (rc == DialogResult.Yes)
					{
						// Deleting names also deletes the kap and tilt collections, whatever the
						// earlier answers were.
						CNev.CollNevDel();
						CKap.CollKapDel();
						CTilt.CollTiltDel();
					}
				}
			}
			else
			{
				// Always true here, since pTip is a bool; this is the unattended path the open
				// routines use.
				if (pTip == true)
				{
					CNev.CollNevDel();
					COra.CollOraDel();
					CTan.CollTanDel();
					CKap.CollKapDel();
					CTilt.CollTiltDel();
				}
			}

			// Megnyitas02 resolves ids to names through this table, so clearing it keeps ids from
			// a previous file from resolving.
			CDb.dsDB.Tables["Nev2002"].Clear();
			
			// ParamInit reads napDb and kezdoOra, so the view range it sets uses the values still
			// in place here. It also leaves menteni false.
			ParamInit();
			KivMindInit();
			CTan.CollTanSulyInit();
		}

		//---------------------
		public static void ParamStartInit()
		{
			// Start-up values: napDb 5, kezdoOra 1, nyelv 0, the default file name, and empty
			// naplo and jegyzet. ParamInit is not called here, so prNapZ and prOraK pick up these
			// values only when ParamInit next runs.
			napDb = 5;
			kezdoOra = 1;
			nyelv = 0;

			fileNev = initFileNev;
			menteni = true;
			naplo = "";
			jegyzet = "";
			RStaInit();
		}

		//---------------------
		public static void ParamInit()
		{
			// Resets every setting field to its default and restores the CSize working values from
			// the built-in table.
			menteni = false;
			dbElhDel = true;
			dbFixDel = false;
			dbForgasszam = true;
			dbOkTilt = false;
			dbTaTilt = false;
			dbCsTilt = false;
			dbHeTilt = false;
			dbKerHt = false;
			dbKerHe = false;
			dbKerOra = false;
			dbKerOkt = false;

			ruFigyelNev = false;
			ruFigyelPer = true;
			ruFigyelHetiDb = false;
			ruFigyelDebug = false;
			ruFigyelCsDb = false;
			csDbMax = 500;
			ruFigyelStopDb = false;
			stopDb = 0;
			ruFutasTip = 2;
			ruElhdoDb=-1;
			ruTanKivTip = -1;

			prMitIr = 0;
			prDralariaTip = 2;
			// With napDb 5 and kezdoOra 1 this gives prNapK..prNapZ 1..5 and prOraK..prOraZ 1..7.
			prNapK=1; prNapZ=napDb;
			prOraK=kezdoOra; prOraZ=7;
			prServiceVisible = false;

			CSize.OrginalVissza();
		}

		//---------------------
		public static void KivMindInit()
		{
			// Empties every ki selection field and sets the three CCsat positions to -1.
			kiTip = 0;
			kiOk = "";
			kiTa = "";
			kiCs = "";
			kiHt = "";
			kiHe = "";
			kiOwner = "";
			kiMember = "";
			CCsat.kiTanIdStart = -1;
			CCsat.kiTanIdNext = -1;
			CCsat.kiCsatIndex = -1;
		}

		//---------------------
		public static void RNevInit()
		{
			for (int i1 = 0; i1 <= (int)cMax.Ora; i1++)
			{
				for (int i2 = 0; i2 < (int)cMax.NapDb; i2++)
					dralariaNev[i1, i2] = "";
			}
		}

		//---------------------
		public static void RTanInit()
		{
			for (int i1 = 0; i1 <= (int)cMax.Ora; i1++)
			{
				for (int i2 = 0; i2 < (int)cMax.NapDb; i2++)
					dralariaTan[i1, i2] = "";
			}
		}

		//---------------------
		public static void RStaInit()
		{
			for (int i1 = 0; i1 <= (int)cMax.Ora; i1++)
			{
				for (int i2 = 0; i2 < (int)cMax.NapDb; i2++)
					dralariaSta[i1, i2] = 0;
			}
		}

		//---------------------
		public static void JelMindInit()
		{
			// Clears jel on every name and lesson entry. Marks that NevKeres puts on CTan matOra
			// cells are not reset here.
			int i1;
			CNev o1;
			COra o2;

			for (i1 = 0; i1 < CNev.collNev.Count; i1++)
			{
				o1 = (CNev)CNev.collNev[i1];
				o1.jel = false;
			}
			for (i1 = 0; i1 < COra.collOra.Count; i1++)
			{
				o2 = (COra)COra.collOra[i1];
				o2.jel = false;
			}
		}

		//---------------------
		public static string NevKeres(int pTip, string pNev)
		{
			// Marks the entry named pNev of type pTip, every COra entry whose field of that type
			// equals pNev, and the names those entries refer to. It returns a text report built
			// from CStr.TanTxt for the matches. For ht and he, the mark goes on the lesson's
			// matOra cell instead of the COra entry.
			string s_tanid = "";
			int i1;
			CNev o1;
			COra o2;
			int n_tanid, n_elem, n_ora;
			string s_ok, s_ta, s_cs, s_ht, s_he;
			CNev o3;
			CTan o4;


			JelMindInit();
		

			// Megkeresi a nevet a CNev.collNev között, és határolja
			for (i1 = 0; i1 < CNev.collNev.Count; i1++)
			{
				o1 = (CNev)CNev.collNev[i1];
				// Only the first name with this type and text is marked.
				if (o1.tip == pTip && o1.nev.Equals(pNev))
				{
					o1.jel = true;
					break;
				}
			}

			for (i1 = 0; i1 < COra.collOra.Count; i1++)
			{
				o2 = (COra)COra.collOra[i1];
				n_tanid = o2.tanId;
				n_elem = o2.elemNr;
				n_ora = o2.oraNr;
				s_ok = o2.ok;
				s_ta = o2.ta;
				s_cs = o2.cs;
				s_ht = o2.ht;
				s_he = o2.he;

				switch (pTip)
				{
					case CEnum.tip.ok:
						if (o2.ok.Equals(pNev))
						{
							o2.jel = true;
							// For ok, ta and cs, only entries with oraNr 0 add a report line. The
							// ht and he cases add one for every match.
							if (n_ora == 0)
								s_tanid = s_tanid + "\r\n\t" + CStr.TanTxt(n_tanid, n_elem);

							o3 = CNev.NevGet(CEnum.tip.ta, s_ta);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.cs, s_cs);
							o3.jel = true;
							// An empty ht or he field has no name to mark, so the lookup is
							// skipped.
							if (!s_ht.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.ht, s_ht);
								o3.jel = true;
							}
							if (!s_he.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.he, s_he);
								o3.jel = true;
							}
						}
						break;
					case CEnum.tip.ta:
						if (o2.ta.Equals(pNev))
						{
							o2.jel = true;
							if (n_ora == 0)
								s_tanid = s_tanid + "\r\n\t" + CStr.TanTxt(n_tanid, n_elem);
							o3 = CNev.NevGet(CEnum.tip.ok, s_ok);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.cs, s_cs);
							o3.jel = true;
							if (!s_ht.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.ht, s_ht);
								o3.jel = true;
							}
							if (!s_he.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.he, s_he);
								o3.jel = true;
							}
						}
						break;
					case CEnum.tip.cs:
						if (o2.cs.Equals(pNev))
						{
							o2.jel = true;
							if (n_ora == 0)
								s_tanid = s_tanid + "\r\n\t" + CStr.TanTxt(n_tanid, n_elem);
							o3 = CNev.NevGet(CEnum.tip.ok, s_ok);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.ta, s_ta);
							o3.jel = true;
							if (!s_ht.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.ht, s_ht);
								o3.jel = true;
							}
							if (!s_he.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.he, s_he);
								o3.jel = true;
							}
						}
						break;
					case CEnum.tip.ht:
						if (o2.ht.Equals(pNev))
						{
							// The COra entry's own jel stays unset here. The mark is placed on row
							// elemNr, column 0 of the matOra of the lesson found by tanId.
							o4 = CTan.TanGet(n_tanid);
							o4.matOra[n_elem, 0].jel = true;
							s_tanid = s_tanid + "\r\n\t" + CStr.TanTxt(n_tanid, n_elem);
							o3 = CNev.NevGet(CEnum.tip.ok, s_ok);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.ta, s_ta);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.cs, s_cs);
							o3.jel = true;
							if (!s_he.Equals(""))
							{
								o3 = CNev.NevGet(CEnum.tip.he, s_he);
								o3.jel = true;
							}
						}
						break;
					case CEnum.tip.he:
						if (o2.he.Equals(pNev))
						{
							o4 = CTan.TanGet(n_tanid);
							o4.matOra[n_elem, 0].jel = true;
							o3 = CNev.NevGet(CEnum.tip.ok, s_ok);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.ta, s_ta);
							o3.jel = true;
							o3 = CNev.NevGet(CEnum.tip.cs, s_cs);
							o3.jel = true;
							if (!s_ht.Equals(""))
								o3 = CNev.NevGet(CEnum.tip.ht, s_ht);
							o3.jel = true;
							s_tanid = s_tanid + "\r\n\t" + CStr.TanTxt(n_tanid, n_elem);
						}
						break;
				}
			}

			// The result is a newline, a heading from text 2404 with the type text and the name,
			// another newline, then one line per match. Each match line starts with a newline and
			// a tab. With no match, only the heading comes back.
			s_tanid = "\r\n" + CL.Get("2404") + ": " + CStr.TipTxt(pTip,1) + ": " + pNev + "\r\n" + s_tanid;
			return s_tanid;
		}

		//---------------------
		public static void NevSzabad(CPnt pPnt, int pOra)
		{
			// Marks each name that is free over pOra rows in column pPnt.x. For every row from
			// pPnt.y up to, but not including, pPnt.y + pOra, the dralariaTanId and dralariaTilt
			// cells must be negative. For ta names, dralariaSuly must also not be positive. The
			// first occupied cell rejects the name.
			int i1, i2, i3;
			CNev o1;
			int n_tip;
			int n_tanid, n_suly, n_tilt;
			bool tilt;

			JelMindInit();


			// Example: y 2 and pOra 3 check rows 2, 3 and 4; y + pOra must stay within the grids'
			// rows.
			i2 = pPnt.y; i3 = i2 + pOra;
			i1 = pPnt.x;

			for (int i4 = 0; i4 < CNev.collNev.Count; i4++)
			{
				o1 = (CNev)CNev.collNev[i4];
				n_tip = o1.tip;
				{
					// Starts as free, so pOra 0 checks no cells and marks every name.
					tilt = true;
					for (int i5 = i2; i5 < i3; i5++)
					{
						n_tanid = o1.dralariaTanId[i5, i1];
						if (n_tanid >= 0) { tilt = false; break; }
						n_tilt = o1.dralariaTilt[i5, i1];
						if (n_tilt >= 0) { tilt = false; break; }
						if (n_tip == CEnum.tip.ta)
						{
							n_suly = o1.dralariaSuly[i5, i1];
							if (n_suly > 0) { tilt = false; break; }
						}
					}
					if (tilt == true)
						o1.jel = true;
				}
			}
		}
		//&&---------------------
	}
}
