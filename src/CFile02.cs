/*
 * Reads two text formats into the program's collections. FileMegnyitasIskola and FileMegnyitas02
 * ask whether to save pending changes, then empty all data with CAkt.AllomanyDel(true). They then
 * call the matching reader and finally set CAkt.menteni. Each reader shows an open dialog, checks
 * a header and reads values line by line. MegnyitasIskola takes pairs of type and name.
 * Megnyitas02 first fills the Nev2002 table from its names section, then turns the ids of the
 * later sections back into names through it. That table must therefore be empty before reading and
 * filled before those sections.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace torvaDex
{

	//**---------------------------------------------------
	public class CFile02
	{
		public CFile02()
		{
		}

		//*-------------------------------------------------
		public static void UjNev2002(int pId, string pNev, int pPeremSuly,
			int pOsszOra)
		{
			DataRow dr1;


			// Adds one row in column order: id, name, pPeremSuly, pOsszOra. The Rows.Find lookups
			// in Megnyitas02 search by this id, which needs the table's primary key on that
			// column.
			dr1 = CDb.dsDB.Tables["Nev2002"].NewRow();
			dr1[0] = pId;
			dr1[1] = pNev;
			dr1[2] = pPeremSuly;
			dr1[3] = pOsszOra;
			CDb.dsDB.Tables["Nev2002"].Rows.Add(dr1);
		}

		//*-------------------------------------------------
		public static void FileMegnyitasIskola()
		{
			DialogResult rc;

			// Yes saves through CFile06.FileMent06(1) before loading. No drops the changes. Cancel
			// or closing the box returns with nothing touched.
			if (CAkt.menteni == true)
			{
				rc = MessageBox.Show(CL.Get("2650") + CAkt.fileNev, CL.Get("0036"),
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (rc)
				{
					case DialogResult.Yes:
						CFile06.FileMent06(1);
						// A cancelled save keeps the data. Everything is cleared before the file
						// dialog opens, so cancelling that dialog leaves an empty timetable.
						if (CAkt.menteni == true) return;
						CAkt.AllomanyDel(true);
						MegnyitasIskola();
						break;

					case DialogResult.No:
						CAkt.AllomanyDel(true);
						MegnyitasIskola();
						break;

					default:
						return;
				}
			}
			else
			{
				CAkt.AllomanyDel(true);
				MegnyitasIskola();
			}
			// Set even when the reader returned early, so the next open asks again.
			CAkt.menteni = true;
		}

		//*-------------------------------------------------
		public static void MegnyitasIskola()
		{
			OpenFileDialog ofd1;
			StreamReader sr;
			string s1, s2;
			int n1, n2, n3;


			// Only .dralaria files are offered. The chosen path is stored in CAkt.fileNev before
			// the file is read.
			ofd1 = new OpenFileDialog();
			ofd1.DefaultExt = "dralaria";
			ofd1.Filter = CL.Get("0024") + ": (*.dralaria)|*.dralaria";
			if (ofd1.ShowDialog() == DialogResult.OK)
				CAkt.fileNev = ofd1.FileName;
			else
			{
				// The cleared timetable no longer belongs to the previous file.
				CAkt.fileNev = CAkt.initFileNev;
				return;
			}


			sr = File.OpenText(CAkt.fileNev);


			// File version
			s1 = sr.ReadLine();
			// The three numbers are read before the tag is checked, so they can be shown in the
			// rejection message. A line that is not a number reads as 0.
			System.Int32.TryParse(sr.ReadLine(), out n1);
			System.Int32.TryParse(sr.ReadLine(), out n2);
			System.Int32.TryParse(sr.ReadLine(), out n3);
			// Only a first line of exactly eSkola is accepted; an empty file is rejected as well.
			if (s1 == null || s1.Equals("eSkola") == false)
			{
				MessageBox.Show(CL.Get("2602") + " " +
					CL.Get("0012") + ": " + n1 + "/" + n2 + "/" + n3,
					CL.Get("0030"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				sr.Close();
				CAkt.fileNev = CAkt.initFileNev;
				return;
			}

			// Sorok
			for (; ; )
			{
				try
				{
					// Each record is two lines, a type number and a name, passed to CNev.NevUj. A
					// file ending right after a type line drops that type.
					s1 = sr.ReadLine();
					if (s1 == null)
						break;
					n1 = System.Convert.ToInt32(s1);
					s2 = sr.ReadLine();
					if (s2 == null)
						break;
					CNev.NevUj(n1, s2);
				}
				catch
				{
					// A type line that is not an integer stops the load. Names read before it stay
					// in the collection.
					MessageBox.Show(
						CL.Get("2618") + ": " +
						CL.Get("2620") + ": " +
						CL.Get("2621"),
						CL.Get("0030"),
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				}
			}


			sr.Close();
		}

		//*-------------------------------------------------
		public static void FileMegnyitas02()
		{
			DialogResult rc;

			// Same save question and clearing as FileMegnyitasIskola, but the file is loaded
			// through Megnyitas02.
			if (CAkt.menteni == true)
			{
				rc = MessageBox.Show(CL.Get("2650") + CAkt.fileNev, CL.Get("0036"),
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (rc)
				{
					case DialogResult.Yes:
						CFile06.FileMent06(1);
						if (CAkt.menteni == true) return;
						CAkt.AllomanyDel(true);
						Megnyitas02();
						break;
					
					case DialogResult.No:
						CAkt.AllomanyDel(true);
						Megnyitas02();
						break;
					
					default:
						return;
				}
			}
			else
			{
				CAkt.AllomanyDel(true);
				Megnyitas02();
			}
			CAkt.menteni = true;

		}

		public static void Megnyitas02()
		{
			 
			OpenFileDialog ofd1;
			StreamReader sr;
			int n1, n2, n3, n4, n5, n6;
			int i1, i2, i3, i4;
			int len;
			int id, tip, stip, cnt;
			int tantId;
			string s1, s2;
			CPnt pnt;
			DataRow dr1;
			int index;
			int k1, k2;
			string s_kap_owner;
			string s_kap_member;

			// Unlike MegnyitasIskola, this reader has no try/catch, so a line that does not parse
			// throws out of the method.
			ofd1 = new OpenFileDialog();
			ofd1.DefaultExt = "dralaria";
			ofd1.Filter = CL.Get("0024") + ": (*.dralaria)|*.dralaria";
			if (ofd1.ShowDialog() == DialogResult.OK)
			{
				CAkt.fileNev = ofd1.FileName;
			}
			else
			{
				CAkt.fileNev = CAkt.initFileNev;
				return;
			}


			sr = File.OpenText(CAkt.fileNev);

			// File version
			// version 
			//		+ heti hány napos ora .. db tól tól 
			//			nev+2002ID|nev..+ tiltas 0/1 .. oktatási napból hány van iskolából
			// elemi umys + suly + fixen tiltott napok
			//           preferált pozók+
			// tárgyak+
			// elemi tárgy1 tá2/t3 umys sly fiks pref

			// File version
			System.Int32.TryParse(sr.ReadLine(), out n1);
			System.Int32.TryParse(sr.ReadLine(), out n2);
			System.Int32.TryParse(sr.ReadLine(), out n3);
			// Only a first number of 2002 is accepted. The next two numbers appear only in the
			// rejection message.
			if (n1 != 2002)
			{
				MessageBox.Show(CL.Get("2602") + " " + 
					CL.Get("0012") + ": " + n1 + "/" + n2 + "/" + n3,
					CL.Get("0030"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				sr.Close();
				CAkt.fileNev = CAkt.initFileNev;
				return;
			}

			// k1 becomes CAkt.napDb.
			k1 = System.Convert.ToInt32(sr.ReadLine());
			k2 = System.Convert.ToInt32(sr.ReadLine());

			cnt = System.Convert.ToInt32(sr.ReadLine());
			CAkt.napDb = k1;

			if (cnt >= 1)
			{
				// Neveket beolvasni a névtáblába
				for (i1 = 1; i1 <= cnt; i1++)
				{
					// Each name record holds the 2002 id, the type, the name line and pPeremSuly,
					// followed by a grid of block values.
					i2 = System.Convert.ToInt32(sr.ReadLine());
					i3 = System.Convert.ToInt32(sr.ReadLine());
					s1 = sr.ReadLine();
					s2 = System.String.Copy(s1);
					// Drops the first and last character, so the line "7A" becomes 7A. The line
					// needs at least two characters.
					s2 = s2.Substring(1);
					len = s2.Length;
					s2 = s2.Substring(0, len - 1);
					i4 = System.Convert.ToInt32(sr.ReadLine());

					// Id -1 skips the name and its blocks. All their lines are still read, so the
					// next record starts in place.
					if (i2 != -1)
					{
						UjNev2002(i2, s2, i4, 0);
						CNev.NevUj(i3, s2);
					}

					// .. és a tiltásokat is a tiltás-táblába
					for (int j1 = 0; j1 <= (int)cMax.Ora; j1++)
					{
						for (int j2 = 1; j2 <= 12; j2++)
						{
							// The grid has cMax.Ora + 1 rows of 12 values. Each -4 becomes a CTilt
							// block at CPnt(row, day - 1), with days counted from 1 in the file.
							int n_tilt = System.Convert.ToInt32(sr.ReadLine());
							if (n_tilt == -4)
							{
								pnt = new CPnt(j1, j2 - 1);
								if (i2 != -1)
									CTilt.TiltUj(i3, s2, pnt);
							}
						}
					}

					}
				}
				s_kap_owner = "";
				s_kap_member = "";
				// Kap section: one line per entry, holding four comma-separated integers.
				cnt = System.Convert.ToInt32(sr.ReadLine());

				if (cnt >= 1)
				{
				// Elemi neveket visszakeresni
					for (i1 = 1; i1 <= cnt; i1++)
					{
					s1 = System.Convert.ToString(sr.ReadLine());
					// Splits at the first three commas, so 1,2,3,4 gives n1 1, n2 2, id 3 and n3
					// 4. A line with fewer commas throws.
					i2 = s1.IndexOf(',', 0);
					n1 = System.Convert.ToInt32(s1.Substring(0, i2));
					k1 = i2 + 1;

					i2 = s1.IndexOf(',', k1);
					n2 = System.Convert.ToInt32(s1.Substring(k1, i2 - k1));
					k1 = i2 + 1;

					i2 = s1.IndexOf(',', k1);
					id = System.Convert.ToInt32(s1.Substring(k1, i2 - k1));
					k1 = i2 + 1;
					n3 = System.Convert.ToInt32(s1.Substring(k1));

					// The two names are resolved through the "Nev2002" ids. When a lookup fails,
					// the name stays empty.
					s_kap_owner = "";
					s_kap_member = "";
					dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(id);
					if (dr1 != null)
						s_kap_owner = dr1["Nev"].ToString();

					dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(n3);
					if (dr1 != null)
						s_kap_member = dr1["Nev"].ToString();

					// Elemi KAP
					if (n2 == CEnum.tip.ht)
						CKap.KapUj(n2, s_kap_owner, s_kap_member);

				}
			}



			string s_ok, s_ta, s_cs, s_ht, s_he;
			s_ok = "";
			s_ta = "";
			s_cs = "";
			s_ht = "";
			s_he = "";
			// Lesson section: each entry has eight header lines ending with h, then h sub-records.
			cnt = System.Convert.ToInt32(sr.ReadLine());
			if (cnt >= 1)
			{
				for (i1 = 1; i1 <= cnt; i1++)
				{
					tip = System.Convert.ToInt32(sr.ReadLine());
					stip = System.Convert.ToInt32(sr.ReadLine());

					int n_suly = System.Convert.ToInt32(sr.ReadLine());
					i2 = System.Convert.ToInt32(sr.ReadLine());
					i3 = System.Convert.ToInt32(sr.ReadLine());
					i4 = System.Convert.ToInt32(sr.ReadLine());
					int heti_ora = System.Convert.ToInt32(sr.ReadLine());
					// Each sub-record takes 4 + 12 × 8 = 100 lines, so h 2 spans 200 lines.
					int h = System.Convert.ToInt32(sr.ReadLine());
					// All seven header values are read for every entry, but only entries with stip
					// 1 create lessons from their h sub-records. Any other stip reads past them.
					if (stip == 1)
					{
						// One new tanId is shared by every sub-record of this entry.
						tantId = COra.TanIdUj();
						// óra hozzáadása
						for (index = 1; index <= h; index++)
						{

							// OraUj receives sub-records numbered from 0.
							int index_eleje = index - 1;

							k1 = System.Convert.ToInt32(sr.ReadLine());
							i2 = System.Convert.ToInt32(sr.ReadLine());
							i3 = System.Convert.ToInt32(sr.ReadLine());
							i4 = System.Convert.ToInt32(sr.ReadLine());
							// As with the names above, a failed id lookup leaves an empty string.
							s_ok = "";
							s_ta = "";
							s_cs = "";
							dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(i2);
							if (dr1 != null)
							{
								s_ok = dr1["Nev"].ToString();
							}
							dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(i3);
							if (dr1 != null)
							{
								s_ta = dr1["Nev"].ToString();
							}
							dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(i4);
							if (dr1 != null)
							{
								s_cs = dr1["Nev"].ToString();
							}
							// csatorna

							for (int nap = 1; nap <= 12; nap++)
							{
								// Each day record is eight lines in this order: n1, n2, n3, n4, ht
								// id, he id, n6, n5. All eight are read even when no lesson is
								// created.
								n1 = System.Convert.ToInt32(sr.ReadLine());
								n2 = System.Convert.ToInt32(sr.ReadLine());
								if (n2 == 2)
									n2 = -2;  // 2002
								n3 = System.Convert.ToInt32(sr.ReadLine());
								n4 = System.Convert.ToInt32(sr.ReadLine());
								if (n3 >= 1)
								{
									// n3 becomes 0-based only when it is at least 1; 0 and
									// negatives stay as they are.
									n3--;
								}
								// n2 0 replaces the position with -1, -1.
								if (n2 == 0)
								{
									n4 = -1;
									n3 = -1;
								}

								s_ht = System.String.Copy("");
								id = System.Convert.ToInt32(sr.ReadLine());
								dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(id);
								if (dr1 != null)
									s_ht = dr1["Nev"].ToString();
								if (s_ht == null)
									s_ht = "";
								s_he = System.String.Copy("");
								id = System.Convert.ToInt32(sr.ReadLine());
								dr1 = CDb.dsDB.Tables["Nev2002"].Rows.Find(id);
								if (dr1 != null)
									s_he = dr1["Nev"].ToString();
								if (s_he == null)
									s_he = "";

								n6 = System.Convert.ToInt32(sr.ReadLine());
								// The file's n6 is stored one higher.
								n6 = n6 + 1;

								//óra
								n5 = System.Convert.ToInt32(sr.ReadLine());
								if (n5 == 2)
									n5 = 1;
								// Only n1 of 1 or more creates a lesson, on day nap - 1 with
								// n_suly from the header.
								if (n1 >= 1)
								{

									// The arguments are n4 then n3, the reverse of the read order.
									// For example, n3 5 and n4 2 with n2 1 give CPnt(2, 4).
									pnt = new CPnt(n4, n3);
									COra.OraUj(tantId, index_eleje, nap - 1, s_ok, s_ta, s_cs,
										n_suly, n1, n2, pnt, s_ht, s_he, n6, n5);
								}


							}

							 



						}
					}
					else
					{
						// Each sub-record is 4 lines and 12 records of 8, so the next entry
						// starts at its own line.
						for (index = 1; index <= h * (4 + 12 * 8); index++)
							sr.ReadLine();
					}
				}

			}
			sr.Close();
		}
		//&&---------------------
	}
}
