/*
 * Creates, edits and deletes lessons and their hours in the static collections COra.collOra and
 * CTan.collTan, renames or removes names across them, looks up the lesson at a grid point, and
 * picks the next lesson by a weighting rule. A lesson's matOra matrix is indexed by element and
 * hour position, and this code reads each element's ok, ta, cs and jel mark from its hour 0. New
 * and edited lessons pass TanControll first, while KeziTanDel and TanJavNevDelMiatt delete through
 * ElemDel. Each search method clears all marks with CAkt.JelMindInit before setting new ones.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace torvaDex {//%Tan
	public class CTanKezi  {

		public CTanKezi()
        {
        }

		/// <summary>
		/// Returns the new lesson id, or -1 when TanControll rejects the input or the user declines
		/// a duplicate. Each digit of pOraSzam becomes one hour of element 0, and other characters
		/// are skipped without advancing k. For example, "2 1" gives hours at positions 0 and 1
		/// with values 2 and 1.
		/// </summary>
		public static int KeziTanUj(string pOk, string pTa, string pCs, string pOraSzam) {
			//Ütközőpontok vizsgálata
			if (!TanControll(pOk, pTa, pCs, pOraSzam, true)) return -1;

            char[] sa = pOraSzam.ToCharArray();
			int tanId = COra.TanIdUj();
			int k = 0;
			int elemNr = 0;
			foreach (char c in sa) {
				if (char.IsDigit(c)) {
					int ora = Convert.ToInt32(c.ToString());
					COra.OraUj(tanId, elemNr, k, pOk, pTa, pCs, ora);
					k++;
				}
			}
			CTan.TanUj(tanId);

			//Hozzáadás okosítás
			CNev nev;
			// The per-name hour totals are refreshed for teacher, subject and group so that each
			// count includes the new lesson.
			nev = CNev.NevGet(CEnum.tip.ok, pOk);
			nev.OraiSet();
            nev.OraSzumSet();

            nev = CNev.NevGet(CEnum.tip.ta, pTa);
            nev.OraiSet();
            nev.OraSzumSet();

            nev = CNev.NevGet(CEnum.tip.cs, pCs);
            nev.OraiSet();
            nev.OraSzumSet();

			return tanId;
		}

		/// <summary>
		/// Returns an empty string when validation fails or the user answers No, and otherwise
		/// returns an "old &lt;-- new" message. Names change only on element pElemNr, but a changed
		/// hour list is applied to every element by rebuilding the whole lesson under the same id.
		/// </summary>
		public static string KeziTanJav(int pTanId, int pElemNr, string pOk, string pTa, string pCs, string pOraSzam) {
			string javUzen = "";
			string tanTxtOld = CStr.TanTxt(pTanId, pElemNr);

			CTan tan = CTan.TanGet(pTanId);
            int elemDb = tan.elemDb;
            int oraDb = tan.oraDb;
			int[] sa1 = new int[oraDb];
			int k = 0;
			// The old hour values are read from element 0 before anything changes, so element 0's
			// hours stand for the lesson's hour list in the comparison below.
			for (; k < oraDb; k++) sa1[k] = tan.matOra[0, k].ora;


            // The duplicate question is off here, so an element that matches itself because its
            // names are unchanged does not prompt.
            if (!TanControll(pOk, pTa, pCs, pOraSzam, false)) return javUzen;

            string tanTxtNew = CStr.TanTxt(pOk, pTa, pCs, pOraSzam);
			if (MessageBox.Show(CL.Get("0097") + "\n" + tanTxtOld + "<--" + tanTxtNew, 
                CL.Get("0034"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return javUzen;

			//backup int-be 1
			tan.ElhDelTan((int)cElh.Fix);

			//bevitel int-be
			char[] scs2 = pOraSzam.Where(char.IsDigit).ToArray();
            int leng2 = scs2.Length;
			int[] sa2 = new int[leng2];
			k = 0;
			// As in KeziTanUj, only the digits become hours.
			for (; k < leng2; k++) sa2[k] = Convert.ToInt32(scs2[k].ToString());

            //ok, ta, cs modosítás
            k = 0;
            // Only the hours of the edited element get the new names, and the other elements keep
            // theirs.
            for (; k < oraDb; k++) {
                tan.matOra[pElemNr, k].ok = pOk;
                tan.matOra[pElemNr, k].ta = pTa;
                tan.matOra[pElemNr, k].cs = pCs;
            }

            //backup str-be 1
            bool valt = false;
            // Example: the old hours are [2,2,1]. The new string "221" matches, so nothing is
            // rebuilt. The new string "22" has length 2, not 3, which forces a rebuild with two
            // hours per element.
            if (oraDb == leng2) {
                for (k = 0; k < oraDb; k++) {
                    if (sa2[k] != sa1[k]) {
                        valt = true;
                        break;
                    }
                }
            }
            else valt = true;

            if (valt) {
                // Each element's names are copied from hour 0 before its hours are deleted,
                // because the rebuild below needs them.
                string[,] sa = new string[elemDb, 3];
                int elemNr;
                for (elemNr = 0; elemNr < elemDb; elemNr++) {
                    sa[elemNr, 0] = tan.matOra[elemNr, 0].ok;
                    sa[elemNr, 1] = tan.matOra[elemNr, 0].ta;
                    sa[elemNr, 2] = tan.matOra[elemNr, 0].cs;
                }

                //régi törlése
                for (elemNr = 0; elemNr < elemDb; elemNr++) {
                    for (k = 0; k < oraDb; k++) {
                        int oraId = tan.matOra[elemNr, k].oraId;
                        COra.OraDel(oraId);
                    }
                }
                CTan.TanDel(pTanId);

                //beíró ( 1 elemcsoport)
                for (elemNr = 0; elemNr < elemDb; elemNr++) {
                    for (k = 0; k < leng2; k++) {
                        // Every element gets the same new hour list sa2, with hour positions 0 to
                        // leng2-1.
                        COra.OraUj(pTanId, elemNr, k,
                            sa[elemNr, 0], 
                            sa[elemNr, 1], 
                            sa[elemNr, 2], sa2[k]);
                    }
                }
            }

			//kiíró
			javUzen = tanTxtOld + " <-- " + tanTxtNew + "  [" + CL.Get("2304") + ": " + CL.Get("1702") + "]";
			return javUzen;
		}
		/// <summary>
		/// Deletes the element only after a Yes answer. It returns the message shown, or an empty
		/// string when the user declines.
		/// </summary>
		public static string KeziTanDel(int pTanId, int pElemNr) {
			string javUzen = "";
			javUzen = CStr.TanTxt(pTanId, pElemNr) + "  [" + CL.Get("2306") + ": " + CL.Get("1702") + "]";
            string s = javUzen + "\r\n\r\n" + CL.Get("0036");
			if (MessageBox.Show(
				s,
				CL.Get("2308") + ": " + CL.Get("2306") + ": " + CL.Get("1702"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return "";

			ElemDel(pTanId, pElemNr);
			return javUzen;
		}
		/// <summary>
		/// Negative ids and an unknown lesson are ignored. The hours of element pElemNr are
		/// deleted, and each later element's hours are renumbered down by one.
		/// </summary>
		public static void ElemDel(int pTanId, int pElemNr) {
			if (pTanId < 0) return;
			if (pElemNr < 0) return;
			CTan tan = CTan.TanGet(pTanId);
			if (tan == null) return;
			tan.ElhDelTan((int)cElh.Fix);
			for (int i = pElemNr; i < tan.elemDb; i++) {
				for (int k = 0; k < tan.oraDb; k++) {
					if (i == pElemNr) {
					    int oraId = tan.matOra[i, k].oraId;
					    COra.OraDel(oraId);
					}
					// Example: with elemDb 3 and pElemNr 1, the hours of element 1 are deleted and
					// the hours of element 2 get elemNr 1. Elements before pElemNr are untouched.
					if (i > pElemNr)tan.matOra[i, k].elemNr--;
				}
			}
		}
		/// <summary>
		/// Renames across every hour. Only the field selected by pTip is compared, by exact string
		/// equality, and matches get a copy of pNevU. An unknown pTip changes nothing.
		/// </summary>
		public static void TanJavNevJavMiatt(int pTip, string pNev, string pNevU) {

			for (int i = 0; i < COra.collOra.Count; i++) {
				COra obj = (COra)COra.collOra[i];
				switch (pTip) {
					case CEnum.tip.ok:
						if (obj.ok.Equals(pNev)) obj.ok = string.Copy(pNevU);
						break;
					case CEnum.tip.ta:
						if (obj.ta.Equals(pNev)) obj.ta = string.Copy(pNevU);
						break;
					case CEnum.tip.cs:
						if (obj.cs.Equals(pNev)) obj.cs = string.Copy(pNevU);
						break;
					case CEnum.tip.ht:
						if (obj.ht.Equals(pNev)) obj.ht = string.Copy(pNevU);
						break;
					case CEnum.tip.he:
						if (obj.he.Equals(pNev)) obj.he = string.Copy(pNevU);
						break;
				}
			}
		}
		/// <summary>
		/// The ok, ta and cs names are matched only on hour 0 of each element, while ht and he are
		/// checked on every hour.
		/// </summary>
		public static void TanJavNevDelMiatt(int pTip, string pNev) {
			for (int i = 0; i < CTan.collTan.Count; i++) {
				CTan tan = (CTan)CTan.collTan[i];
				int tanId = tan.tanId;
                // Teacher, subject or group removal deletes the whole element. Room type or room
                // removal only blanks the field on each hour and keeps the lesson.
                for (int j = 0; j < tan.elemDb; j++) {
					COra o = tan.matOra[j, 0];
					switch (pTip) {
						case CEnum.tip.ok:
							if (o.ok.Equals(pNev)) {
								ElemDel(tanId, j);
							}
							break;
						case CEnum.tip.ta:
							if (o.ta.Equals(pNev)) {
								ElemDel(tanId, j);
							}
							break;
						case CEnum.tip.cs:
							if (o.cs.Equals(pNev)) {
								ElemDel(tanId, j);
							}
							break;
						case CEnum.tip.ht:
							for (int k = 0; k < tan.oraDb; k++) {
								COra o2 = tan.matOra[j, k];
								if (o2.ht.Equals(pNev)) o2.ht = "";
							}
							break;
						case CEnum.tip.he:
							for (int k = 0; k < tan.oraDb; k++) {
								COra o2 = tan.matOra[j, k];
								if (o2.he.Equals(pNev)) o2.he = "";
							}
							break;
					}
				}
			}
		}

        /// <summary>
        /// Uses the currently selected name type and name from CNevTip. It reports the lesson
        /// occupying row pPnt.y, day pPnt.x in that name's grid, and marks the element's hour 0
        /// when the stored name matches.
        /// </summary>
        public static string KeresTanRNev(CPnt pPnt) {
            CAkt.JelMindInit();
            string uzen = "";
			int sor = pPnt.y;
			int nap = pPnt.x;
            CNevTip nt = new CNevTip();
            int nevTip = nt.tip;
            string nev = nt.nev;
            bool nevTipHatar =
                nevTip == CEnum.tip.ok ||
                nevTip == CEnum.tip.cs ||
                nevTip == CEnum.tip.he;
            // Only teacher, group and room names are looked up here. Any other selected name
            // type gives an empty result.
            if (!nevTipHatar) return "";
            if (nev.Equals("")) return "";
			CNev obj = CNev.NevGet(nevTip, nev);
			// The name's grids hold the lesson id and element at each row and day. A negative id
			// means the slot is free, which is reported with text 1830.
			int tanId = obj.dralariaTanId[sor, nap];
			int elemNr = obj.dralariaElemNr[sor, nap];
			uzen = CStr.ElhTxt(pPnt);
			if (tanId < 0) return uzen + ": " + CL.Get("1830");
			uzen += ": " + CL.Get("1714") + ": ";
			CTan tan = CTan.TanGet(tanId);
			COra o = tan.matOra[elemNr, 0];
			switch (nevTip) {
				case CEnum.tip.ok: if (o.ok.Equals(nev)) { o.jel = true; uzen += "\r\n\t" + CStr.TanTxt(tanId, elemNr); } break;
				case CEnum.tip.cs: if (o.cs.Equals(nev)) { o.jel = true; uzen += "\r\n\t" + CStr.TanTxt(tanId, elemNr); } break;
				case CEnum.tip.he: for (int i = 0; i < tan.oraDb; i++) {
						COra o2 = tan.matOra[elemNr, i];
						// The mark and text are added once for each hour in that room, so the
						// same lesson text can appear more than once.
						if (o2.he.Equals(nev)) { o.jel = true; uzen += "\r\n\t" + CStr.TanTxt(tanId, elemNr); }
					} break;
			}
			return uzen;
		}
		/// <summary>
		/// Looks up the grid of the cs name taken from hour 0 of the given element. The lesson
		/// found there at the point is marked and described, even when it is the given lesson
		/// itself.
		/// </summary>
		public static string KeresTanRTan(int pTanId, int pElemNr, CPnt pPnt) {
            CAkt.JelMindInit();
            string uzen = "";
			int sor = pPnt.y;
			int nap = pPnt.x;
			CTan tan = CTan.TanGet(pTanId);
			string nev = tan.matOra[pElemNr, 0].cs;
			CNev obj = CNev.NevGet(CEnum.tip.cs, nev);
			int tanId = obj.dralariaTanId[sor, nap];
			int elemNr = obj.dralariaElemNr[sor, nap];
            uzen = CStr.ElhTxt(pPnt);
			if (tanId < 0) return uzen + ": " + CL.Get("1830");
            uzen += ": " + CL.Get("1714") + ": ";
			CTan tan2 = CTan.TanGet(tanId);
			tan2.matOra[elemNr, 0].jel = true;
			uzen += "\r\n\t" + CStr.TanTxt(tanId, elemNr);
			return uzen;
		}
		/// <summary>
		/// Marks hour 0 of every element of each lesson whose elhdo flag is set after ElhdoMegh
		/// recomputes it. With no hours at all, it shows a message and stops.
		/// </summary>
		public static void KeresTanElhlen() {
            CAkt.JelMindInit();
            if (COra.collOra.Count <= 0) {
				MessageBox.Show(CL.Get("0042"), CL.Get("0034"));
				return;
			}
			for (int i = 0; i < CTan.collTan.Count; i++) {
				CTan tan = (CTan)CTan.collTan[i];
				tan.ElhdoMegh();
				if (tan.elhdo) {
					for (int j = 0; j < tan.elemDb; j++) {
						tan.matOra[j, 0].jel = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns false after showing a message when ok, ta, cs or the hour string is empty, or
		/// when the hour string is too long. The uzen flag controls only the duplicate question.
		/// </summary>
		public static bool TanControll(string pOk, string pTa, string pCs, string pOraSzam, bool uzen) {
			if (pOk.Equals("")) {
				MessageBox.Show(CL.Get("0090"), CL.Get("0030"));
				return false;
			}
			if (pTa.Equals("")) {
				MessageBox.Show(CL.Get("0091"), CL.Get("0030"));
				return false;
			}
			if (pCs.Equals("")) {
				MessageBox.Show(CL.Get("0092"), CL.Get("0030"));
				return false;
			}
			if (pOraSzam == "") {
				MessageBox.Show(CL.Get("0095"), CL.Get("0030"));
				return false;
			}
			// The length counts every character, not only digits, so separators also count against
			// CAkt.napDb.
			if (pOraSzam.Length > CAkt.napDb) {
				MessageBox.Show(CL.Get("3066") + ">" + CAkt.napDb, CL.Get("0030"));
				return false;
			}
			string tanTxt = CStr.TanTxt(pOk, pTa, pCs, pOraSzam);
			for (int i = 0; i < CTan.collTan.Count; i++) {
				CTan tan = (CTan)CTan.collTan[i];
				int tanId = tan.tanId;
				int elemDb = tan.elemDb;
				for (int j = 0; j < elemDb; j++) {
					COra o  = tan.matOra[j, 0];
					// An element with the same ok, ta and cs counts as a duplicate. When uzen is
					// true the user may go on or cancel, and when it is false the duplicate is
					// accepted silently.
					if (o.ok.Equals(pOk) && o.ta.Equals(pTa) && o.cs.Equals(pCs)) {
						if (uzen) {
							string tanTxt2 = CStr.TanTxt(tanId, j);
							if (MessageBox.Show(CL.Get("0098") + "\n" + tanTxt + "<->" + tanTxt2, CL.Get("0034"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
						}
					}
				}
			}
			return true;
		}
        /// <summary>
        /// Considers only lessons whose elhdo flag is set after ElhdoMegh, counts them into
        /// CAkt.ruElhdoDb, and returns the winner's id. It returns -1 when none qualifies or the
        /// selection type matches no case.
        /// </summary>
        public static int TanOptKiv() {
            int tanId = -1;
            int oraDbMax = 0;
			int suly = 0;
            int elhDb = 0;
            switch (CAkt.ruTanKivTip) {
				case (int)cTanKivTip.oraDbOraSuly:
					oraDbMax = 0;
					suly = 0;
                    for(int i = 0; i < CTan.collTan.Count; i++) {
						CTan tan = (CTan)CTan.collTan[i];
						tan.ElhdoMegh();
						if (tan.elhdo) {
							elhDb++;
							int oraDb = tan.oraDb;
							int sulyTan = tan.suly;
							// Sorts by largest oraDb, with higher suly breaking ties. The
							// comparisons are strict, so the first lesson seen wins a full tie.
							// Example: for A(3,5), B(3,8) and C(2,9), B wins.
							if (oraDb > oraDbMax) {
								tanId = tan.tanId;
								oraDbMax = oraDb;
								suly = sulyTan;
							}
							if (oraDb == oraDbMax) {
								if (sulyTan > suly) {
									tanId = tan.tanId;
									suly = sulyTan;
								}
							}
						}
					}
					break;
				case (int)cTanKivTip.oraSulyOraDb:
					oraDbMax = 0;
					suly = 0;
					for (int i = 0; i < CTan.collTan.Count; i++) {
						CTan tan = (CTan)CTan.collTan[i];
						tan.ElhdoMegh();
						if (tan.elhdo) {
							elhDb++;
							int sulyTan = tan.suly;
							// Sorts by highest suly, with larger oraDb breaking ties. Lessons with
							// suly 0 can win only through oraDb.
							if (sulyTan > suly) {
								tanId = tan.tanId;
								oraDbMax = tan.oraDb;
								suly = sulyTan;
							}
							if (sulyTan == suly) {
								if (tan.oraDb > oraDbMax) {
									tanId = tan.tanId;
									oraDbMax = tan.oraDb;
								}
							}
						}
					}
					break;
				case (int)cTanKivTip.ElemSulyOraSuly:
					int elemSuly = 0;
					suly = 0;
					for (int i = 0; i < CTan.collTan.Count; i++) {
						CTan tan = (CTan)CTan.collTan[i];
						tan.ElhdoMegh();
						if (tan.elhdo) {
							elhDb++;
							int sulyTan = tan.suly;
							int elemDb = tan.elemDb;
							// Sorts by most elements, with higher suly breaking ties.
							if (elemDb > elemSuly) {
								tanId = tan.tanId;
								elemSuly = elemDb;
								suly = sulyTan;
							}
							if (elemDb == elemSuly) {
								if (sulyTan > suly) {
									tanId = tan.tanId;
									suly = sulyTan;
								}
							}
						}
					}
					break;
				case (int)cTanKivTip.OktHetSuly:
					suly = 0;
                    for (int i = 0; i < CTan.collTan.Count; i++) {
                        CTan tan = (CTan)CTan.collTan[i];
						tan.ElhdoMegh();
						if (tan.elhdo) {
							elhDb++;
							int sulyTan = tan.okHeSuly;
							// Only okHeSuly counts. A lesson whose value is not above 0 is never
							// chosen, so -1 can come back even when qualifying lessons exist.
							if (sulyTan > suly) {
								tanId = tan.tanId;
								suly = sulyTan;
							}
						}
					}
					break;
			}
			CAkt.ruElhdoDb = elhDb;
			return tanId;
        }

    }//CTanKezi
}//nsp
