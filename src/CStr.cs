/*
 * Turns lesson data and text fetched by key through CL.Get into the strings shown in the forms.
 * Each method is a formatter that takes indexes, codes or a lesson id and returns a string, and
 * several return a fixed marker such as "naptxt1" or "KerTxt" when an input matches no case. The
 * lesson-based ones find a CTan through CTan.TanGet and read its matOra grid, so the lesson must
 * already be in CTan.collTan. DralariaCellaTxt assembles the text of one grid cell for a given ok,
 * cs or he name.
 */
using System.Windows.Forms;

namespace torvaDex
{
    public class CStr
    {
        public CStr()
        {
        }

        public static string CegLogo()
        {
            string s;
            s = CL.Get("0022") + " " + CL.Get("0023");
            return s;
        }

        public static string OrarendFejlec()
        {
            string s;
            s = CL.Get("0024") + ": " + CAkt.fileNev;
            return s;
        }

        public static void GridFejlecInitTxt(DataGrid pGrid)
        {
            pGrid.CaptionText = "";
        }

        /// <summary>
        /// The label depends on CAkt.napDb. With 5 or 6 columns, pX 0 to 5 take keys 0310 to 0315.
        /// With 10 or 11, pX 0 to 4 take 0310 to 0314 plus "-a", and pX 5 to 9 repeat them plus
        /// "-b", so pX 7 gives the 0312 text with "-b". Any other napDb gives "naptxt3".
        /// </summary>
        public static string NapTxt(int pX)
        {
            switch(CAkt.napDb)
            {
                case 5:
                case 6:
                    switch (pX)
                    {
                        case  0: return CL.Get("0310");
                        case  1: return CL.Get("0311");
                        case  2: return CL.Get("0312");
                        case  3: return CL.Get("0313");
                        case  4: return CL.Get("0314");
                        case  5: return CL.Get("0315");
                        default: return "naptxt1";
                    }
                case 10:
                case 11:
                    switch (pX)
                    {
                        case  0: return CL.Get("0310") + "-a";
                        case  1: return CL.Get("0311") + "-a";
                        case  2: return CL.Get("0312") + "-a";
                        case  3: return CL.Get("0313") + "-a";
                        case  4: return CL.Get("0314") + "-a";
                        case  5: return CL.Get("0310") + "-b";
                        case  6: return CL.Get("0311") + "-b";
                        case  7: return CL.Get("0312") + "-b";
                        case  8: return CL.Get("0313") + "-b";
                        case  9: return CL.Get("0314") + "-b";
                        default: return "naptxt2";
                    }
            } // switch

            return "naptxt3";
        }

        /// <summary>
        /// pTSz picks one of two key sets for the same five tip codes. An unknown code gives
        /// "TipTxt1" or "TipTxt2", and an unknown pTSz gives "TipTxt3".
        /// </summary>
        public static string TipTxt(int pTip, int pTSz)
        {
            switch (pTSz)
            {
                case 1:
                    switch (pTip)
                    {
                        case  CEnum.tip.ok: return CL.Get("1720");
                        case  CEnum.tip.ta: return CL.Get("1708");
                        case  CEnum.tip.cs: return CL.Get("1740");
                        case  CEnum.tip.ht: return CL.Get("1760");
                        case  CEnum.tip.he: return CL.Get("1780");
                        default: return "TipTxt1";
                    }
                case 2:
                    switch (pTip)
                    {
                        case  CEnum.tip.ok: return CL.Get("1722");
                        case  CEnum.tip.ta: return CL.Get("1704");
                        case  CEnum.tip.cs: return CL.Get("1742");
                        case  CEnum.tip.ht: return CL.Get("1762");
                        case  CEnum.tip.he: return CL.Get("1782");
                        default: return "TipTxt2";
                    }
            } // switch

            return "TipTxt3";

        }

        /// <summary>
        /// Reads element pElemNr at period 0. The id gets "/n" with the 1-based element number only
        /// when the lesson has several elements, so element 1 of lesson 12 shows "[12/2]". A
        /// negative id gives an empty string, and any other id must be in collTan.
        /// </summary>
        public static string TanTxt(int pTanId, int pElemNr)
        {
        if (pTanId < 0) return "";

            CTan t = CTan.TanGet(pTanId);

            COra o = t.matOra[pElemNr, 0];

            string s2 = "";
            if (t.elemDb > 1) s2 = "/" + (pElemNr+1);

            string s = "["
                        + pTanId
                        + s2
                        + "]  "
                        + o.ta
                        + "  "
                        + o.ok
                        + "  "
                        + o.cs

                        + "    "

                        + CL.Get("1806")
                        + ": "
                        + TanOrakTxt(pTanId)

                        ;

            return s;
        }

        /// <summary>
        /// Same layout built from plain strings, without the bracketed id and without a lesson
        /// lookup.
        /// </summary>
        public static string TanTxt(string pOk, string pTa, string pCs, string pOraSzam)
        {

            string s = pTa
                        + "  "
                        + pOk
                        + "  "

                        + pCs

                        + "    "

                        + CL.Get("1806") + ": " + pOraSzam
                        ;

            return s;
        }

        /// <summary>
        /// Reads the ora count of period pOraNr from element 0 only.
        /// </summary>
        public static string OraTxt(int pTanId, int pOraNr)
        {
        if (pTanId < 0) return "";

            CTan t  = CTan.TanGet(pTanId);
            COra o = t.matOra[0, pOraNr];

            string s
                        = "["
                        + CL.Get("1801")+": "
                        + o.ora.ToString()
                        + "]"
                        ;

            return s;
        }

        /// <summary>
        /// Joins the ora values of element 0's periods with no separator, so periods of 2, 1 and 1
        /// give "211".
        /// </summary>
        public static string TanOrakTxt(int pTanId)
        {
        if (pTanId < 0) return "";

            string r = "";

            CTan t = CTan.TanGet(pTanId);

            for (int i = 0; i<t.oraDb;i++) r += t.matOra[0, i].ora;

            return r;
        }

        /// <summary>
        /// Returns empty unless pElh equals cElh.Igen or cElh.Fix. Both give the day label, a dash
        /// and the row, and Fix appends the 1810 text.
        /// </summary>
        public static string ElhTxt(int pElh, CPnt pPnt)
        {

            string s1 = "";
            string s2 = "";

        if (pElh == 0) return s2;
        if (pElh == (int)cElh.Igen) s1 = NapTxt(pPnt.x) + "-"  + pPnt.y.ToString();
        if (pElh == (int)cElh.Fix)
                       s1 = NapTxt(pPnt.x) + "-"  + pPnt.y.ToString()
                       + " "
                       + CL.Get("1810")
                       ;



        return s1;

        }

        /// <summary>
        /// A row outside 0 to cMax.Ora drops the number, leaving the day label and a trailing
        /// space. Otherwise x 2, y 3 gives the pX 2 day label, a space, "3." and the 1801 text.
        /// </summary>
        public static string ElhTxt(CPnt pPnt)
        {

            string s1 = "";
            string s2 = "";

            if (pPnt.y < 0 || pPnt.y > (int)cMax.Ora) s1 = ""; else s1 = pPnt.y.ToString();
            s2 = NapTxt(pPnt.x) + " " +s1;
            if (s1 != "")  s2 = s2 + "." + CL.Get("1801")

                       ;

        return s2;

        }

        /// <summary>
        /// Codes 1 to 6 map to keys 1514 to 1524 in steps of two. 0 gives empty, and any other code
        /// gives "KerTxt".
        /// </summary>
        public static string KerTxt(int pKer)
        {
        switch (pKer)
        {
            case 0: return "";
            case 1: return CL.Get("1514");
            case 2: return CL.Get("1516");
            case 3: return CL.Get("1518");
            case 4: return CL.Get("1520");
            case 5: return CL.Get("1522");
            case 6: return CL.Get("1524");
        }
        return "KerTxt";

        }

        /// <summary>
        /// okt 1 gives empty and okt 0 gives the 1530 text. DralariaCellaTxt and CTan treat okt 1
        /// as the case where ok is shown and occupied.
        /// </summary>
        public static string OktTxt(int pOkt)
        {
        switch (pOkt)
        {
            case 1: return "";
            case 0: return CL.Get("1530");
        }
        return "OktTxt";

        }

        /// <summary>
        /// Walks every element at period pOraNr and keeps those whose field picked by pTip equals
        /// pNev, printing ta and the two fields other than the matched one. Matches are joined by
        /// newlines, and each gets "+" when the lesson has more than one element. ta and ht types
        /// and negative ids give an empty string.
        /// </summary>
        public static string DralariaCellaTxt(int pTanId, int pOraNr, int pTip, string pNev, bool xl)
        {

        string s = "";
        string sElm="";
        string sTer="\n";

        if (xl) sTer="\n";

        if (pTanId < 0) return s;

        if (pTip == CEnum.tip.ta || pTip == CEnum.tip.ht) return s;

        CTan oTan = CTan.TanGet(pTanId);
        // A lesson missing from collTan gives this marker rather than an empty string.
        if (oTan == null) return "DralariaCellaTxt";

        if (oTan.elemDb > 1)  sElm = "+";

        for (int i = 0; i < oTan.elemDb; i++)
        {
            COra o = oTan.matOra[i, pOraNr];

            string sOk = o.ok;
            string sTa = o.ta;
            string sCs = o.cs;
            string sHe = o.he;
            int    oOkt  = o.okt;


        switch (pTip)
        {
            case CEnum.tip.ok:
               if (pNev == sOk)
               {
                    if (s.Length > 0) s += sTer;

                    s += sElm + sTa + " " + sCs + " " + sHe;
               }
               break;
            case CEnum.tip.cs:
               if (pNev == sCs)
               {
                   if (s.Length > 0) s += sTer;

                   // okt other than 1 hides the teacher and prints "..." in its place.
                   if (oOkt == 1)
                       s += sElm + sTa + " " + sOk + " " + sHe;
                   else
                       s += sElm + sTa + " ... " + sHe;
               }
               break;
            case CEnum.tip.he:
               if (pNev == sHe)
               {
                    if (s.Length > 0) s += sTer;

                    if (oOkt == 1)
                        s += sElm + sTa + " " + sOk + " " + sCs;
                    else
                        s += sElm + sTa + " ... " + sCs;
               }
               break;
        } // switch
        } // for


        return s;

        } // DralariaCellaTxt

    } // class

} // namespace torvaDex
