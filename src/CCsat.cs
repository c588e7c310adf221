using System.Windows.Forms;

namespace torvaDex
{
    /// <summary>
    /// Manual band state lives in static fields, so only one band selection is in progress at a
    /// time.
    /// </summary>
    public class CCsat
    {
        /// <summary>
        /// Az aktuális kézi sáv első tanítási elemének azonosítója (az adatelem azonosítója, nem a sorszám!)
        /// </summary>
        public static int kiTanIdStart;
        /// <summary>
        /// Az aktuális kézi sáv következő tanítási elemének azonosítója (az adatelem azonosítója, nem a sorszám!)
        /// </summary>
        public static int kiTanIdNext;
        /// <summary>
        /// Az aktuális kézi sáv tanítási elemének sorszáma
        /// </summary>
        public static int kiCsatIndex;
        /// <summary>
        /// Kézi sáv kijelölés: kiválasztja az első tanítási elemet
        /// </summary>
        /// <param name="pTanId">A kiválasztott tanítási elem azonosítója</param>
        /// <returns>A kézi sáv címkéje</returns>
        public static string KeziCsatStart(int pTanId)
        {
            string sCimke = "";

            kiTanIdStart = pTanId;
            kiTanIdNext = -1;
            sCimke = CStr.TanTxt(kiTanIdStart, 0) + " [" + CL.Get("2540") + ": " + CL.Get("2548") + "]";

            return sCimke;
        }
        /// <summary>
        /// Kézi sáv definiálása: kiválasztja a második tanítási elemet
        /// </summary>
        /// <param name="pTanId">A kiválasztott tanítási elem azonosítója</param>
        /// <returns>A kézi sáv címkéje</returns>
        public static string KeziCsatNext(int pTanId)
        {
            string sCimke = "";
            int iTanIdStart;
            int iTanIdNext;
            int iElemNr;
            int iOra;

            iTanIdStart = kiTanIdStart;
            // With no start item chosen yet, this pick becomes the start instead of the second
            // item.
            if (iTanIdStart < 0)
            {
                sCimke = KeziCsatStart(pTanId);
                return sCimke;
            }

            kiTanIdNext = pTanId;
            iTanIdNext = pTanId;

            // Both items are fetched before any check, so CTan.TanGet must resolve both ids even
            // when they are equal or the join is rejected.
            CTan cTanStart = CTan.TanGet(iTanIdStart);
            CTan cTanNext = CTan.TanGet(iTanIdNext);

            //Ugyanaz az elem
            if (iTanIdStart == iTanIdNext)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            //Már tartozik másik kézi sávhoz
            if (cTanNext.elemDb > 1)
            {
                MessageBox.Show(CL.Get("2524"), CL.Get("2502"));
                return sCimke;
            }

            //Más órákhoz tartozik
            if (cTanStart.oraDb != cTanNext.oraDb)
            {
                MessageBox.Show(CL.Get("2522"), CL.Get("2502"));
                return sCimke;
            }

            for (iOra = 0; iOra < cTanStart.oraDb; iOra++)
            {
                // Only row 0 of each matrix is compared: the two items must sit in the same
                // periods, slot by slot, to form one band.
                if (cTanStart.matOra[0, iOra].ora != cTanNext.matOra[0, iOra].ora)
                {
                    MessageBox.Show(CL.Get("2522"), CL.Get("2502"));
                    return sCimke;
                }
            }

            // Placements of both items are cleared, fixed ones too, before the join; for
            // KeziCsatNext this happens only after every check has passed.
            cTanStart.ElhDelTan((int)cElh.Fix);
            cTanNext.ElhDelTan((int)cElh.Fix);

            //Kézi sáv definiálása

            int iTanIdUj = cTanStart.tanId;
            // The joined item gets the next element number, so a start item with elemDb 1 gives
            // the added item element 1.
            iElemNr = cTanStart.elemDb;
            for (iOra = 0; iOra < cTanStart.oraDb; iOra++)
            {
                // Only row 0 of the second item is rewritten; the check above ensures it holds a
                // single element.
                cTanNext.matOra[0, iOra].elemNr = iElemNr;
                cTanNext.matOra[0, iOra].tanId = iTanIdUj;
            }

            // Called only on a successful join; the delete and swap paths do not call it.
            CAkt.AllomanyAkt();

            sCimke = CStr.TanTxt(iTanIdStart, iElemNr) + " [" + CL.Get("2520") + "]";

            return sCimke;
        }
        /// <summary>
        /// Kézi sáv elemének törlése: törli a kijelölt tanítási elemet a sávból
        /// </summary>
        /// <returns>A kézi sáv címkéje</returns>
        public static string KeziCsatDel()
        {
            string sCimke = "";
            int iTanId;
            int iElemNr;
            int iTanIdUj;

            iTanId = kiTanIdStart;
            if (iTanId < 0)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            CTan cTan = CTan.TanGet(iTanId);
            if (cTan.elemDb < 2)
            {
                MessageBox.Show(CL.Get("2504"), CL.Get("2502"));
                return sCimke;
            }

            iElemNr = kiCsatIndex;
            if (iElemNr < 0 || iElemNr >= cTan.elemDb)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            // The label is built before the renumbering below, so it names the element being
            // removed.
            sCimke = CStr.TanTxt(iTanId, iElemNr) + " [" + CL.Get("2504") + "]";

            cTan.ElhDelTan((int)cElh.Fix);

            // The removed element is given a fresh id taken from COra.TanIdUj and becomes element
            // 0 of that id.
            iTanIdUj = COra.TanIdUj();

            for (int i = 0; i < cTan.elemDb; i++)
            {
                for (int j = 0; j < cTan.oraDb; j++)
                {
                    if (cTan.matOra[i, j].elemNr == iElemNr)
                    {
                        cTan.matOra[i, j].tanId = iTanIdUj;
                        cTan.matOra[i, j].elemNr = 0;
                    }
                    // Higher element numbers shift down by one, so with elemDb 3 and element 1
                    // removed, element 2 becomes 1.
                    if (cTan.matOra[i, j].elemNr > iElemNr)
                        cTan.matOra[i, j].elemNr--;
                }
            }

            return sCimke;
        }
        /// <summary>
        /// Kézi sávban kijelölt elemek cseréje: felcseréli a kijelölt elemet a tőle jobbra álló elemmel
        /// </summary>
        /// <returns>A kézi sáv címkéje</returns>
        public static string KeziCsatCsere()
        {
            string sCimke = "";
            int iTanId;
            int iLoc;
            int iElemDb;
            int iOra;

            iTanId = kiTanIdStart;
            if (iTanId < 0)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            iLoc = kiCsatIndex;
            if (iLoc < 0)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            CTan cTan = CTan.TanGet(iTanId);
            iElemDb = cTan.elemDb;
            // A band needs at least two elements, and the selected index must lie inside it.
            if (iElemDb < 2 || iLoc + 1 > iElemDb)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            //az utolsó elem nem cserélhető el a jobboldalival
            if (iLoc + 1 == iElemDb)
            {
                MessageBox.Show(CL.Get("0070"), CL.Get("2502"));
                return sCimke;
            }

            sCimke = CStr.TanTxt(iTanId, iLoc) + " <-> " + CStr.TanTxt(iTanId, iLoc + 1)
                + " [" + CL.Get("2540") + ": " + CL.Get("2544") + "]";

            // Only the elemNr values are swapped, row iLoc gaining one and row iLoc + 1 losing
            // one; CTan.TanUj is then called for this id.
            for (iOra = 0; iOra < cTan.oraDb; iOra++)
            {
                cTan.matOra[iLoc, iOra].elemNr++;
                cTan.matOra[iLoc + 1, iOra].elemNr--;
            }
            CTan.TanUj(iTanId);

            return sCimke;
        }
    }
}
