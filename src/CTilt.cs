/*
 * Keeps a static shared list of CTilt entries, each holding an id, a type (tip), a name (nev) and
 * a point. Entries are added with ids one above the current maximum and removed by id, by type, or
 * by type and name. KeziTiltForgat toggles the entry at a point for the current CNevTip's name and
 * type. After each change it calls the CNev object's TiltSet and OraSzumSet, so that object's
 * derived state follows the list. Renames and deletions by name keep the list in step with changes
 * to names elsewhere.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex
{
    //=========================
    public class CTilt
    //=========================
    {
        /// <summary>
        /// This is the single store shared by every static method here. Entries are matched by id,
        /// tip and nev, never by object identity.
        /// </summary>
        public static ArrayList collTilt = new ArrayList();
        public int id = -1;
        public int tip = -1;
        public string nev = "";
        public CPnt pnt = new CPnt();
        //--------------
        public CTilt()
        {
        }
        //---------------------------------------------
        public CTilt(int pId, int pTip, String pNev, CPnt pPnt)
        //---------------------------------------------
        {
            // The constructor copies the point's y and x into this entry's own pnt, so later
            // changes to the passed CPnt do not move the stored entry.
            id = pId;
            tip = pTip;
            nev = string.Copy(pNev);
            pnt.y = pPnt.y;
            pnt.x = pPnt.x;
        }
        //------------------------------------------------------
        public static int TiltUj(int pTip, string pNev, CPnt pPnt)
        //------------------------------------------------------
        {
        int id;
        CTilt tt;

            // The id is computed before the entry is added, so it cannot clash with any id already
            // in the list.
            id = TiltIdUj();
            tt = new CTilt(id, pTip, pNev, pPnt);
            collTilt.Add(tt);
            return id;
        }
        //--------------------------
        public static void TiltDel(int pId)
        //--------------------------
        {
        int i;
        CTilt t;

            // Removes only the first entry with a matching id. An unknown id leaves the list
            // unchanged.
            for (i = 0; i < CTilt.collTilt.Count; i++)
            {
                t = (CTilt)collTilt[i];
                if (t.id == pId)
                {
                    collTilt.RemoveAt(i);
                    return;
                }
            }
        }
        //-----------------------------
        public static void CollTiltDel()
        //-----------------------------
        {
            while (collTilt.Count > 0) collTilt.RemoveAt(0);
        }
        //-------------------------------------
        public static void CollTiltTipDel(int pTip)
        //-------------------------------------
        {
        int i;
        CTilt t;
        bool vanujra;

            // Each removal shifts later indexes, so the scan stops at the first match and
            // restarts. It ends only after a full pass finds no entry of this type.
            vanujra = true;
            while (vanujra)
            {
                vanujra = false;
                for (i = 0; i < collTilt.Count; i++)
                {
                    t = (CTilt)collTilt[i];
                    if (t.tip == pTip)
                    {
                        CTilt.TiltDel(t.id);
                        vanujra = true;
                        break;
                    }
                }
            }
            // Called once after all the matching entries are gone, so the names' data is rebuilt
            // from the final list.
            CNev.CollNevTiltSet();
        }
        //--------------------------------------------------------------
        public static string KeziTiltForgat(CPnt pPnt)
        //--------------------------------------------------------------
        {
        string szoveg = "";
        CNevTip kntip = new CNevTip();
        string kn = kntip.nev;
        int kt = kntip.tip;
        bool tilthato;
        CNev nn;
        int tiltid;
        string[] s = new string[10];

            // An empty string is returned whenever nothing changes: no current name, a type
            // outside the four accepted ones, no CNev found, or a blocked point.
            if (kn == "") return szoveg;
            tilthato = false;
            switch (kt)
            {
                case CEnum.tip.ok: tilthato = true; break;
                case CEnum.tip.ta: tilthato = true; break;
                case CEnum.tip.cs: tilthato = true; break;
                case CEnum.tip.he: tilthato = true; break;
            }
            if (!tilthato) return szoveg;

            nn = CNev.NevGet(kt, kn);
            if (nn == null) return szoveg;

            // The grid is indexed [y, x]. A value of 0 or more is the id of an existing entry at
            // this point, so this click removes that entry instead of adding one.
            tiltid = nn.dralariaTilt[pPnt.y, pPnt.x];
            if (tiltid >= 0)
            {
                CTilt.TiltDel(tiltid);
                s[0] = kn;
                s[1] = ": ";
                s[2] = CStr.ElhTxt(pPnt);
                s[3] = "  [" + CL.Get("2306") + ": " + CL.Get("1824") + ": " + CStr.TipTxt(kt, 1) + "]";
                // Only s[0] to s[3] are filled. string.Concat treats the remaining null elements
                // as empty.
                szoveg = string.Concat(s);
            }
            else
            {
                // A point whose dralariaTanId cell is 0 or more cannot take a new entry. The code
                // shows a message and returns an empty string without changing anything.
                if (nn.dralariaTanId[pPnt.y, pPnt.x] >= 0)
                {
                    MessageBox.Show(CL.Get("1340"), CL.Get("0034"));
                    return szoveg;
                }
                CTilt.TiltUj(kt, kn, pPnt);
                s[0] = kn;
                s[1] = ": ";
                s[2] = CStr.ElhTxt(pPnt);
                s[3] = "  [" + CL.Get("2617") + ": " + CL.Get("1824") + ": " + CStr.TipTxt(kt, 1) + "]";
                szoveg = string.Concat(s);
            }
            // Runs after either a removal or an addition, so the name's data reflects the list
            // before the text is returned.
            nn.TiltSet();
            nn.OraSzumSet();
            return szoveg;
        }
        //-------------------------------------------------------------
        public static void TiltJavNevJavMiatt(int pTip, String pNev, String pNevU)
        //-------------------------------------------------------------
        {
            int j;
            CTilt t;

            for (j = 0; j < collTilt.Count; j++)
            {
                t = (CTilt)collTilt[j];
                // The comparison is ordinal and case-sensitive. Every entry whose type and name
                // both match is renamed, not just the first.
                if (t.tip == pTip && t.nev.Equals(pNev)) t.nev = string.Copy(pNevU);
            }
        }
        //-------------------------------------------------
        public static void TiltJavNevDelMiatt(int pTip, string pNev)
        //-------------------------------------------------
        {
        int j;
        CTilt t;
        bool vanujra;

            vanujra = true;
            while (vanujra)
            {
                vanujra = false;
                for (j = 0; j < collTilt.Count; j++)
                {
                    t = (CTilt)collTilt[j];
                    // The same restart-after-removal scan as CollTiltTipDel, matching on both type
                    // and name. Unlike that method, it does not call CNev.CollNevTiltSet
                    // afterwards.
                    if (t.tip == pTip && t.nev.Equals(pNev))
                    {
                        TiltDel(t.id);
                        vanujra = true;
                        break;
                    }
                }
            }
        }
        //--------------------------
        public static int TiltIdUj()
        //--------------------------
        {
        int maxId = -1;
        int i;
        int id;
        CTilt t;

            for (i = 0; i < CTilt.collTilt.Count; i++)
            {
                t = (CTilt)CTilt.collTilt[i];
                id = t.id;
                if (id > maxId) maxId = id;
            }
            // An empty list gives 0. Ids {0, 3, 5} give 6, because gaps left by deletions are
            // never reused.
            return maxId + 1;
        }
    }
}
