/*
 * Saves and loads the timetable as a plain-text file with one value per line, and protects the
 * new, open, close and exit commands against losing unsaved work. Each command first checks the
 * shared unsaved flag CAkt.menteni; when it is set, the user is asked, and Yes runs Save As. The
 * command then stops if the flag is still set, which means that dialog was cancelled. Ment06
 * writes three header numbers, then the day count, start hour and language, then counted sections
 * of CNev, COra, CKap and CTilt entries. Megnyitas06 reads the same fields in the same order and
 * rebuilds the collections through their add methods, so the two methods must change together.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace torvaDex
{
    public class CFile06
    {
        public CFile06()
        {
        }

        /// <summary>
        /// Returns the path chosen in a save dialog filtered to .dralaria files, or an empty string
        /// on cancel; callers test Length &gt; 0 to tell the two apart.
        /// </summary>
        public static String SaveFileName()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // With the dialog's default AddExtension setting, a name typed without an extension
            // gets .dralaria appended.
            dlg.DefaultExt = "dralaria";
            dlg.Filter = CL.Get("0024") + ": (*.dralaria)|*.dralaria";

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.FileName;
            else
                return "";
        }

        /// <summary>
        /// Starts an empty timetable. With no unsaved changes it clears at once; otherwise Yes
        /// saves first, No discards, and Cancel leaves data and flag untouched.
        /// </summary>
        public static void FileUj()
        {
            if (CAkt.menteni == false)
            {
                CAkt.AllomanyDel(true);
                CAkt.menteni = false;
                return;
            }

            DialogResult result = MessageBox.Show(CL.Get("2650") +
                CAkt.fileNev, CL.Get("0036"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // FileMent06(1) always opens the Save As dialog. If it is cancelled, nothing is
                // written and the data is kept with its unsaved flag.
                FileMent06(1);
                if (CAkt.menteni) return;
                CAkt.AllomanyDel(true);
            }
            else if (result == DialogResult.No)
            {
                CAkt.AllomanyDel(true);
            }
            else
            {
                return;
            }

            // Reached only after No, or after Yes with a save that was written; the fresh empty
            // timetable counts as saved.
            CAkt.menteni = false;
        }

        /// <summary>
        /// Replaces the current timetable with one read from disk, after the same unsaved-changes
        /// prompt as FileUj. Data is cleared before Megnyitas06 runs because loading appends to the
        /// collections through the add methods rather than replacing them.
        /// </summary>
        public static void FileMegnyitas06()
        {
            if (CAkt.menteni == false)
            {
                CAkt.AllomanyDel(true);
                // The data is cleared before the open dialog appears, so cancelling the dialog
                // leaves an empty timetable with no file name.
                CFile06.Megnyitas06();
                // The freshly loaded data matches its file, so it starts out as saved.
                CAkt.menteni = false;
                return;
            }

            DialogResult result = MessageBox.Show(CL.Get("2650") +
                CAkt.fileNev, CL.Get("0036"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                FileMent06(1);
                if (CAkt.menteni) return;
                CAkt.AllomanyDel(true);
                CFile06.Megnyitas06();
            }
            else if (result == DialogResult.No)
            {
                CAkt.AllomanyDel(true);
                CFile06.Megnyitas06();
            }
            else
            {
                return;
            }

            CAkt.menteni = false;
        }

        /// <summary>
        /// Returns true when the timetable was cleared. It returns false when the prompt or the
        /// Save As dialog was cancelled, so the caller knows whether the close went ahead.
        /// </summary>
        public static bool FileBezaras()
        {
            if (CAkt.menteni == false)
            {
                CAkt.AllomanyDel(true);
                return true;
            }

            DialogResult result = MessageBox.Show(CL.Get("2650") +
                CAkt.fileNev, CL.Get("0036"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                FileMent06(1);
                if (CAkt.menteni) return false;
                CAkt.menteni = false;
                CAkt.AllomanyDel(true);

                return true;
            }
            else if (result == DialogResult.No)
            {
                CAkt.AllomanyDel(true);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns whether the program may exit. With unsaved changes the save prompt decides, and
        /// No exits without further questions; otherwise a separate Yes/No confirmation is shown.
        /// </summary>
        public static bool Kilep()
        {
            if (CAkt.menteni == true)
            {
                DialogResult result = MessageBox.Show(CL.Get("2650") +
                    CAkt.fileNev, CL.Get("0036"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    FileMent06(1);

                    // A cancelled save dialog keeps the program running.
                    return !CAkt.menteni;
                }
                else if (result == DialogResult.No)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // kérdés
            if (MessageBox.Show(CL.Get("2676"),
                CL.Get("0036"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// pTip 0 is Save: it writes straight to the current name unless that name is empty or
        /// still equals CAkt.initFileNev, in which case it asks for a name like Save As. pTip 1
        /// always asks. Other values do nothing.
        /// </summary>
        public static void FileMent06(int pTip)
        {
            String fn = CAkt.fileNev;
            String fn1 = "";
            switch (pTip)
            {
                case 0: // Mentés
                    if (fn.Length > 0 && fn != CAkt.initFileNev)
                    {
                        CFile06.Ment06();
                    }
                    else
                    {
                        fn1 = CFile06.SaveFileName();
                        if (fn1.Length > 0)
                        {
                            // The name is stored first because Ment06 writes to whatever
                            // CAkt.fileNev holds.
                            CAkt.fileNev = fn1;
                            CFile06.Ment06();
                        }
                    }

                    break;
                case 1: // Másként mentés
                    fn1 = CFile06.SaveFileName();
                    if (fn1.Length > 0)
                    {
                        CAkt.fileNev = fn1;
                        CFile06.Ment06();
                    }
                    break;
            }
        }

        public static void Ment06()
        {
            // Creates the file or truncates an existing one and writes UTF-8 text.
            StreamWriter sw = File.CreateText(CAkt.fileNev);
            // Egyedi azonosító
            sw.WriteLine("{0}", 6); // azonosító (6)
            // Megnyitas06 accepts the file only if the first two values are 6 and 1; the third
            // value is read back but appears only in its error message.
            sw.WriteLine("{0}", 1); // Allomány verzió (1)
            sw.WriteLine("{0}", 5); // Elemszám (5)
            // ------------------------------------------------------------
            // Napok
            sw.WriteLine("{0}", CAkt.napDb);
            // Kezdőóra
            sw.WriteLine("{0}", CAkt.kezdoOra);
            // Nyelv
            sw.WriteLine("{0}", CAkt.nyelv);

            // Elemszám (CNev)
            int nevDb = CNev.collNev.Count;
            // Each section starts with its count so the reader knows how many records follow.
            // Every value takes exactly one line, so the reader stays aligned only while no
            // written string contains a line break.
            sw.WriteLine("{0}", nevDb);
            // CNev loop
            for (int i = 0; i < CNev.collNev.Count; i++)
            {
                CNev elem = (CNev)CNev.collNev[i];
                // Név tip
                sw.WriteLine("{0}", elem.tip);
                // Név
                sw.WriteLine("{0}", elem.nev);
            }

            // Elemszám (COra)
            int oraDb = COra.collOra.Count;
            sw.WriteLine("{0}", oraDb);
            // COra loop
            for (int i = 0; i < COra.collOra.Count; i++)
            {
                // Each lesson takes fifteen lines. oraId and jel are not written; on load, OraUj
                // assigns a new oraId.
                COra elem = (COra)COra.collOra[i];
                // Tantárgy azonosító
                sw.WriteLine("{0}", elem.tanId);
                // Elem
                sw.WriteLine("{0}", elem.elemNr);
                // Óra
                sw.WriteLine("{0}", elem.oraNr);
                // Oktató
                sw.WriteLine("{0}", elem.ok);
                // Tantárgy
                sw.WriteLine("{0}", elem.ta);
                // Csoport
                sw.WriteLine("{0}", elem.cs);
                // Egyórás szám
                sw.WriteLine("{0}", elem.ora);
                // Előhelyezés
                sw.WriteLine("{0}", elem.elh);
                // Előhelyezés pnt
                sw.WriteLine("{0}", elem.pnt.y);
                // y is written before x, and the reader expects the same order.
                sw.WriteLine("{0}", elem.pnt.x);
                // Helyiség-típus
                sw.WriteLine("{0}", elem.ht);
                // Helyiség
                sw.WriteLine("{0}", elem.he);
                // Konkrét szám --> 0: nem konkrét, >0: konkrét
                sw.WriteLine("{0}", elem.ker);
                // Oktatás típus
                sw.WriteLine("{0}", elem.okt);
                // Óra súlya 
                sw.WriteLine("{0}", elem.suly);
            }

            // Elemszám (CKap)
            int kapDb = CKap.collKap.Count;
            sw.WriteLine("{0}", kapDb);
            // CKap loop
            for (int i = 0; i < CKap.collKap.Count; i++)
            {
                // Each CKap record is three lines: type, owner, member.
                CKap elem = (CKap)CKap.collKap[i];
                // Név tip
                sw.WriteLine("{0}", elem.tip);
                // Név
                sw.WriteLine("{0}", elem.owner);
                // Név
                sw.WriteLine("{0}", elem.member);
            }

            // Elemszám (CTilt)
            int tiltDb = CTilt.collTilt.Count;
            sw.WriteLine("{0}", tiltDb);
            // CTilt loop
            for (int i = 0; i < CTilt.collTilt.Count; i++)
            {
                // Each CTilt record is four lines: type, name, then the point as y and x.
                CTilt elem = (CTilt)CTilt.collTilt[i];
                // Név tip
                sw.WriteLine("{0}", elem.tip);
                // Név
                sw.WriteLine("{0}", elem.nev);
                // Pont
                sw.WriteLine("{0}", elem.pnt.y);
                sw.WriteLine("{0}", elem.pnt.x);
            }

            // Closing flushes the buffered lines; before this the file on disk may be incomplete.
            sw.Close();
            // Only a written file clears the unsaved flag.
            CAkt.menteni = false;
        }

        /// <summary>
        /// Loads a chosen file into collections that callers have already emptied. A cancelled
        /// dialog or a rejected header leaves nothing loaded and the name reset to
        /// CAkt.initFileNev.
        /// </summary>
        public static void Megnyitas06()
        {
            // Dialógus ablak.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "dralaria";
            dlg.Filter = CL.Get("0024") + ": (*.dralaria)|*.dralaria";
            // Megjelenítés
            if (dlg.ShowDialog() == DialogResult.OK)
                CAkt.fileNev = dlg.FileName;
            else
            {
                // The cleared timetable no longer belongs to the previous file.
                CAkt.fileNev = CAkt.initFileNev;
                return;
            }

            StreamReader sr = File.OpenText(CAkt.fileNev);
            // The three header lines are read before any check; a line that is missing or not a
            // number reads as 0, so such a file gets the message below.
            int.TryParse(sr.ReadLine(), out int prjId); // azonosító (6)
            int.TryParse(sr.ReadLine(), out int allVerzio); // Állomány verzió (1)
            int.TryParse(sr.ReadLine(), out int elemDb); // Elemszám (5)

            // Only the identifier and version are checked. For example, a file starting with 6 and
            // 2 is rejected, and the message shows 6/2 followed by the third value.
            if (prjId != 6 || allVerzio != 1)
            {
                MessageBox.Show(CL.Get("2602") + " " + CL.Get("0012") + ": " +
                    prjId + "/" + allVerzio + "/" + elemDb,
                    CL.Get("0030"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                sr.Close();
                // The rejected file is not the open one, so a later save cannot overwrite it.
                CAkt.fileNev = CAkt.initFileNev;
                return;
            }

            // Tábla jellemzői
            // Napok
            int napDb = Convert.ToInt32(sr.ReadLine());
            CAkt.napDb = napDb;
            // Kezdőóra
            int kezdoOra = Convert.ToInt32(sr.ReadLine());
            CAkt.kezdoOra = kezdoOra;
            // Nyelv
            int nyelv = Convert.ToInt32(sr.ReadLine());
            CAkt.nyelv = nyelv;

            // Elemszám (CNev)
            int nevDb = Convert.ToInt32(sr.ReadLine());
            // CNev loop
            for (int i = 0; i < nevDb; i++)
            {
                // Név tip
                int tip = Convert.ToInt32(sr.ReadLine());
                // Név
                string nev = sr.ReadLine();

                CNev.NevUj(tip, nev);
            }

            // Elemszám (COra)
            int oraDb = Convert.ToInt32(sr.ReadLine());
            // COra loop
            for (int i = 0; i < oraDb; i++)
            {
                // Tantárgy azonosító
                int tanId = Convert.ToInt32(sr.ReadLine());
                // Elem
                int elemNr = Convert.ToInt32(sr.ReadLine());
                // Óra
                int oraNr = Convert.ToInt32(sr.ReadLine());
                // Oktató
                String ok = sr.ReadLine();
                // Tantárgy
                String ta = sr.ReadLine();
                // Csoport
                String cs = sr.ReadLine();
                // Egyórás szám
                int ora = Convert.ToInt32(sr.ReadLine());
                // Előhelyezés
                int elh = Convert.ToInt32(sr.ReadLine());
                // Előhelyezés pont
                int y = Convert.ToInt32(sr.ReadLine());
                // Read in the same y-then-x order that Ment06 writes.
                int x = Convert.ToInt32(sr.ReadLine());
                // Helyiség-típus
                String ht = sr.ReadLine();
                // Helyiség
                String he = sr.ReadLine();
                // Konkrét szám --> 0: nem konkrét, >0: konkrét
                int ker = Convert.ToInt32(sr.ReadLine());
                // Oktatás típusa
                int okt = Convert.ToInt32(sr.ReadLine());
                // súly
                int suly = Convert.ToInt32(sr.ReadLine());

                // A missing line reads as null; the room fields become empty strings so later
                // Equals("") checks on them do not fail.
                if (ht == null) ht = "";
                if (he == null) he = "";
                // Any teaching type other than 0 or 1 is taken as 1; for example, a stored 5 loads
                // as 1.
                if (okt != 1 && okt != 0) okt = 1;
                CPnt pnt = new CPnt(y, x);
                // suly is passed before ora, matching the loading overload, whose constructor
                // turns a negative suly into 1. Into an empty collection, OraIdUj gives the
                // lessons oraId 0, 1, 2 and so on in file order (highest id -1, plus 1).
                COra.OraUj(tanId, elemNr, oraNr, ok, ta, cs, suly, ora, elh, pnt, ht, he, ker, okt);
            }

            // Elemszám (CKap)
            int kapDb = Convert.ToInt32(sr.ReadLine());
            // CKap loop
            for (int i = 0; i < kapDb; i++)
            {
                // Név tip
                int tip = Convert.ToInt32(sr.ReadLine());
                // Név
                String owner = sr.ReadLine();
                // Név
                String member = sr.ReadLine();

                CKap.KapUj(tip, owner, member);
            }

            // Elemszám (CTiltNev)
            int tiltDb = Convert.ToInt32(sr.ReadLine());
            // CTiltNev loop
            for (int i = 0; i < tiltDb; i++)
            {
                // Név tip
                int tip = Convert.ToInt32(sr.ReadLine());
                // Név
                string nev = sr.ReadLine();
                // Pont
                CPnt pnt = new CPnt(-1, -1);
                // y comes before x, mirroring the order written by Ment06.
                pnt.y = Convert.ToInt32(sr.ReadLine());
                pnt.x = Convert.ToInt32(sr.ReadLine());

                CTilt.TiltUj(tip, nev, pnt);
            }

            sr.Close();
        }
    }
}
