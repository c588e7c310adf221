/*
 * Keeps one CTan per lesson id in the static collTan list, each with a grid of COra records by
 * element and period gathered from COra.collOra. Placing a period with ElhElh writes the lesson
 * into the per-cell arrays of the CNev names its elements carry and into CAkt.dralariaSta. ElhFix
 * marks those cells fixed, and ElhDel reverses both. ElhFree tests a target position before a
 * placement and removes the lessons already holding it. The static Coll methods apply one step to
 * every lesson: rebuilding the list, replaying or dropping placements, and computing weights and
 * averages into the lesson fields. CollTanSet has to run first, since the others only visit
 * lessons already in collTan.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex
{
    public class CTan
    {
        /// <summary>
        /// Key for TanGet, which scans collTan linearly and returns the first match.
        /// </summary>
        public int tanId;

        /// <summary>
        /// elemDb and oraDb are the matOra dimensions: one more than the highest elemNr and oraNr
        /// among this id's records, or 0 when there are none.
        /// </summary>
        public int elemDb;
        public int oraDb;
        public int okDb;
        /// <summary>
        /// Set by CollTanMinAtlagSet. It stays at its 32000 start when the lesson has no elements.
        /// </summary>
        public int minAtlag;
        /// <summary>
        /// okHeSuly and oraSzum are filled only on request, by CollTanOkHeSulySet and TanOraSzum.
        /// </summary>
        public int okHeSuly;
        public int oraSzum;
        /// <summary>
        /// Copied into every record by SulyBeir and into dralariaSuly cells at placement time by
        /// ElhElh.
        /// </summary>
        public int suly;
        public bool elhdo;

        /// <summary>
        /// Indexed [elemNr, oraNr]. Slots with no matching record stay null. SulyBeir and the Elh
        /// methods dereference every slot within elemDb by oraDb, so those methods need a record
        /// for every element and period pair.
        /// </summary>
        public COra[,] matOra;

        public CTan()
        {
        }

        // -----------------------------------------
        public CTan(int pTanId)
        // -----------------------------------------
        {
            // A negative id leaves tanId 0, matOra null and both counts 0.
            if (pTanId < 0) return;

            tanId = pTanId;
            MatOraSet();

        }

        // -----------------------------------------
        public static void TanUj(int pTanId)
        // -----------------------------------------
        {
            if (pTanId < 0) return;

            CTan oTan = TanGet(pTanId);
            if (oTan != null) TanDel(pTanId);

            oTan = new CTan(pTanId);
            if (oTan.elemDb > 0 && oTan.oraDb > 0)
            {
                oTan.suly = oTan.matOra[0, 0].suly;
                collTan.Add(oTan);
            }

        } // TanUj

        // -----------------------------------------
        public static CTan TanGet(int pTanId
        // -----------------------------------------
                               )
        {
            for (int i = 0; i<collTan.Count;i++)
            {
                CTan o = (CTan)collTan[i];
                if (o.tanId == pTanId) return o;
            }
            return null;
        } // TanGet

        // -----------------------------------------
        public static void TanDel(int pTanId
        // -----------------------------------------
                               )
        {
            if (pTanId < 0) return;

      CTan oTan = TanGet(pTanId);
      if (oTan != null) collTan.Remove(oTan);

        } // TanDel

        // -----------------------------------------
        public void MatOraSet()
        // -----------------------------------------
        {
        int iMaxElemNr = -1,
            iMaxOraNr  = -1;

            for (int i = 0; i < COra.collOra.Count; i++)
            {
            COra oOra = (COra)COra.collOra[i];
            if (oOra.tanId == tanId)
                            {
                            iMaxElemNr = Math.Max(iMaxElemNr, oOra.elemNr);
                            iMaxOraNr  = Math.Max(iMaxOraNr,  oOra.oraNr);
                            }
            }

        // Turns the highest index into a count. -1 from no records becomes 0, which skips the
        // allocation.
        iMaxElemNr++;
        iMaxOraNr++;

        if ((iMaxElemNr > 0) && (iMaxOraNr > 0))
        {
            matOra = new COra[iMaxElemNr, iMaxOraNr];

            int maxDb = iMaxElemNr*iMaxOraNr;
            int Db = 0;


            for (int i = 0; i < COra.collOra.Count; i++)
            {
            COra o = (COra)COra.collOra[i];
            if (o.tanId == tanId)
                            {
                            matOra[o.elemNr, o.oraNr] = o;
                            Db++;
                            if (Db >= maxDb) break;
                            }
            }
        }

        // With no records elemDb is 0, so the else branch below runs with an empty array and sets
        // okDb 0.
        elemDb = iMaxElemNr;
        oraDb  = iMaxOraNr;

        // okDb counts distinct teacher codes among the elements at period 0. It is added to dralariaSta
        // for each occupied cell.
        if (elemDb == 1)
        {
            okDb = 1;
        }
        else
        if (elemDb == 2)
        {
            if (matOra[0,0].ok.Equals(matOra[1,0].ok))
                okDb = 1;
            else
                okDb = 2;
        }
        else
        {
            // Each new ok goes into s at position i. The inner loop compares against s[J] for
            // every J below I, including slots not yet filled, which are null and never equal.
            // With ok values A, A, B: I 0 stores A, I 1 matches s[0], and I 2 finds no match
            // against A or null and stores B, so okDb is 2.
            string[] s = new string[elemDb];

            int i = 0;

            for (int I = 0; I < elemDb; I++)
            {
            bool B = false;
            for (int J = 0; J < I; J++)
                    {
                    if (matOra[I,0].ok.Equals(s[J]))
                                    {
                                        B = true;
                                        break;
                                    }
            }
            if (!B)
                    {
                    s[i] = matOra[I,0].ok;
                    i++;
                }
            }
            okDb = i;
        } // else

        } // MatOraSet

        // -----------------------------------------
        public static void CollTanDel()
        // -----------------------------------------
        {
        while (collTan.Count > 0) collTan.RemoveAt(0);
        }

        // -----------------------------------------
        public static void CollTanSet()
        // -----------------------------------------
        {
            CollTanDel();

            for (int i = 0; i<COra.collOra.Count;i++)
            {
            COra o = (COra)COra.collOra[i];

                // csak akkor kell a tanhoz egy objektum, ha
                // a tan oraieloszlas-rekordja is létezik

            if (o.elemNr == 0 && o.oraNr == 0) // akkor lehet objektum
                                               // mindegyik tan-hoz
                                               CTan.TanUj(o.tanId);

            }

        } // CollTanSet

        // -----------------------------------------
        public static void CollTanElhSet()
        // -----------------------------------------
        {
        for (int i=0; i<collTan.Count;i++)
            {
        CTan oTan = (CTan)collTan[i];

            for (int j=0; j<oTan.oraDb;j++)
            {
            int iElh = oTan.matOra[0,j].elh;
            if
            (
            iElh == (int)cElh.Igen
            ||
            iElh == (int)cElh.Fix
            )
            oTan.ElhElh(j,oTan.matOra[0,j].pnt);

            // iElh was read before ElhElh rewrote elh to 1, so Fix periods still reach ElhFix.
            if (iElh == (int)cElh.Fix) oTan.ElhFix(j);

            }
        }

        } // CollTanElhSet


        // -----------------------------------------
        public static void CollTanElhDel(int pTip)
        // -----------------------------------------
        {
        for (int i=0; i<collTan.Count;i++)
            {
        CTan oTan = (CTan)collTan[i];

            oTan.ElhDelTan(pTip);

            }

        } // CollTanElhDel

        // -----------------------------------------
        public static void CollTanMinAtlagSet()
        // -----------------------------------------
        {
        for (int i=0; i<collTan.Count;i++)
            {
            CTan oTan = (CTan)collTan[i];

            int iMinAtlag = 32000;

            for (int j=0;j<oTan.elemDb;j++)
            {
            string s = oTan.matOra[j,0].cs;
            // NevGet must find the group; a missing group makes o null here and the next line
            // fails.
            CNev o = CNev.NevGet(CEnum.tip.cs, s);
            iMinAtlag = Math.Min(iMinAtlag, o.atlag);
            }
            
            oTan.minAtlag = iMinAtlag;
            }
        } // CollTanMinAtlagSet

        // -----------------------------------------
        public static void CollTanSulyInit()
        // -----------------------------------------
        {
        for (int i=0; i<collTan.Count;i++)
            {
        CTan oTan = (CTan)collTan[i];
             oTan.suly = 1;
             oTan.SulyBeir(1);

        }
        } // CollTanSulyInit

        // -----------------------------------------
        public static void CollTanSulySet()
        // -----------------------------------------
        {
        for (int i=0; i<collTan.Count;i++)
            {
        CTan oTan = (CTan)collTan[i];
        int s = oTan.matOra[0,0].suly;
        oTan.SulyBeir(s);
        }
        } // CollTanSulySet

        // -----------------------------------------
        public void SulyBeir(int pSuly)
        // -----------------------------------------
        {
        suly = pSuly;
        for (int i=0; i<elemDb;i++)
                for (int j=0;j<oraDb;j++) matOra[i,j].suly = pSuly;
        }

        // -----------------------------------------
        public void ElhdoMegh()
        // -----------------------------------------
        {
            elhdo = false;

            for (int i=0;i<oraDb;i++)
            {
                if (matOra[0, i].elh == 0)
                {
                    elhdo = true;
                    return;
                }
            }
        }


        // -----------------------------------------
        public void TanOraSzum()
        // -----------------------------------------
        {
            int sum = 0;

            for (int i=0;i<oraDb;i++)
            {
                sum = sum + matOra[0, i].ora;
            }
        oraSzum = sum;
        }

        // -----------------------------------------
        public static void CollTanSulyFelez(int hanyados)
        // -----------------------------------------
        {

            for (int i=0; i<collTan.Count;i++)
            {
                CTan oTan = (CTan)collTan[i];
                int s = 1 + oTan.suly / hanyados;
                oTan.SulyBeir(s);
            }

            for (int i = 0; i < CNev.collNev.Count; i++)
            {
                CNev o = (CNev)CNev.collNev[i];
                if (o.tip == CEnum.tip.cs)
                {
                    int sz = o.perSuly;
                    o.perSuly = 1 + sz / hanyados;

                }
            }

        CAkt.menteni = true;
        } // CollTanSulyFelez

        // -----------------------------------------
        public static void CollTanOkHeSulySet()
        // -----------------------------------------
        {
            for (int i = 0; i < collTan.Count; i++)
            {
                CTan oTan = (CTan)collTan[i];

                int sum = 0;

                for (int e = 0;e<oTan.elemDb;e++)
                {
                    CNev oNev;

                    string s = oTan.matOra[e, 0].ok;
                    // An empty teacher adds nothing. A non-empty one must exist as a type 0 name,
                    // or NevGet returns null and this fails.
                    if (s != "")
                    {
                        oNev = CNev.NevGet(CEnum.tip.ok, s);
                        sum = sum + oNev.osszOra;
                    }
                    
                    for (int oN=0;oN<oTan.oraDb;oN++)
                    {
                        COra o = oTan.matOra[e, oN];

                        string ht = o.ht;
                        string he = o.he;

                        if (!ht.Equals(""))
                        {
                            sum = sum + 10;
                        }
                        if (!he.Equals(""))
                        {
                            // As with ok, a non-empty he must be a known name.
                            oNev = CNev.NevGet(CEnum.tip.he, he);
                            sum = sum + oNev.osszOra;
                        }
                    } // for oN

                } // for e
                oTan.okHeSuly = sum;
            } // for i

        } // CollTanOkHeSulySet


        // -----------------------------------------
        public bool ElhFree(int pOraNr
                            , CPnt pPnt
                            , bool pKezi
                            )
        // -----------------------------------------
        {
            // This local shadows the oraDb field. It is the row span, ora of element 0, so y 3
            // with ora 2 checks rows 3 and 4.
            int  oraDb =  matOra[0, pOraNr].ora;

            int   sor = pPnt.y;
            int oFoly = sor + oraDb;

            int   nap = pPnt.x;

            CNev oNevOk = null, oNevTa = null, oNevCs = null, oNevHe = null;


             for (int i=0; i<elemDb;i++)
             {
                    COra oOra = matOra[i,pOraNr];

                    string sOk = oOra.ok;
                    string sTa = oOra.ta;
                    string sCs = oOra.cs;
                    string sHe = oOra.he;

                    int oOkt = oOra.okt;

                    if (!sOk.Equals(""))
                        oNevOk = CNev.NevGet(CEnum.tip.ok, sOk);

                    if (!sTa.Equals(""))
                        oNevTa = CNev.NevGet(CEnum.tip.ta, sTa);

                    if (!sCs.Equals(""))
                        oNevCs = CNev.NevGet(CEnum.tip.cs, sCs);

                    if (!sHe.Equals(""))
                        oNevHe = CNev.NevGet(CEnum.tip.he, sHe);

                 for (int y=sor;y<oFoly;y++)
                 {
                     // With okt other than 1, the teacher is not checked here, and ElhElh does not
                     // occupy it either.
                     if ( !sOk.Equals("") && oOkt == 1)
                        {
                        if (pKezi)
                            {
                            if (oNevOk.dralariaTilt[y,nap] >= 0)
                                    {
                                        MessageBox.Show(CL.Get("3302"), CL.Get("0034"));
                                        return false;
                                    }
                            }
                        // Removing a cell's owner clears that owner's whole period, covering all
                        // its rows, not just row y.
                        int iTan = oNevOk.dralariaTanId[y,nap];
                        if (iTan >= 0)
                                {
                                if (pKezi)
                                {
                                string s = CStr.TanTxt(iTan, 0);

                                if (MessageBox.Show(s
                                    + "\r\n"
                                    + CL.Get("1842")
                                    + " "
                                    + CStr.ElhTxt(pPnt)
                                    , CL.Get("0036")
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    )
                                    == DialogResult.No)
                                                return false;
                                }
                                int     iOra = oNevOk.dralariaOraNr[y,nap];
                                CTan oTanT = TanGet(iTan);
                                oTanT.ElhDel(iOra);
                                }
                        }
                    // A subject is checked only for being barred; subject cells count use in
                    // dralariaSuly and never name a lesson to remove.
                    if (pKezi && !sTa.Equals(""))
                    {
                            if (oNevTa.dralariaTilt[y,nap] >= 0)
                                    {
                                        MessageBox.Show(CL.Get("3302"), CL.Get("0034"));
                                        return false;
                                    }
                    }
                    if (!sCs.Equals(""))
                        {
                        if (pKezi)
                        {
                            if (oNevCs.dralariaTilt[y,nap] >= 0)
                                    {
                                        MessageBox.Show(CL.Get("3302"), CL.Get("0034"));
                                        return false;
                                    }
                        }
                        int iTan = oNevCs.dralariaTanId[y,nap];
                        if (iTan >= 0)
                                {
                                if (pKezi)
                                    {
                                string s = CStr.TanTxt(iTan, 0);

                                if (MessageBox.Show(s
                                    + "\r\n"
                                    + CL.Get("1842")
                                    + " "
                                    + CStr.ElhTxt(pPnt)
                                    , CL.Get("0036")
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    )
                                    == DialogResult.No)
                                                return false;
                                }
                                int     iOra = oNevCs.dralariaOraNr[y,nap];
                                CTan oTanT = TanGet(iTan);
                                oTanT.ElhDel(iOra);
                                }
                        }
                    if (!sHe.Equals(""))
                    {
                        if (pKezi)
                        {
                        if (oNevHe.dralariaTilt[y,nap] >= 0)
                                    {
                                        MessageBox.Show(CL.Get("3302"), CL.Get("0034"));
                                        return false;
                                    }
                        }
                        int iTan = oNevHe.dralariaTanId[y,nap];
                        if (iTan >= 0)
                                {
                                if (pKezi)
                                {
                                string s = CStr.TanTxt(iTan, 0);
                                if (MessageBox.Show(s
                                    + "\r\n"
                                    + CL.Get("1842")
                                    + " "
                                    + CStr.ElhTxt(pPnt)
                                    , CL.Get("0036")
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    )
                                    == DialogResult.No)
                                                return false;
                                    }
                                int     iOra = oNevHe.dralariaOraNr[y,nap];
                                CTan oTanT = TanGet(iTan);
                                oTanT.ElhDel(iOra);
                                }
                    }
                 }

             }



        return true;
        }

        // -----------------------------------------
        public void ElhElh(int   pOraNr
                            , CPnt pPnt
                            )
        // -----------------------------------------
        {
            int  oraDb =  matOra[0, pOraNr].ora;

            int    sor = pPnt.y;
            int  oFoly = sor + oraDb;

            int    nap = pPnt.x;

            CNev oNevOk = null, oNevTa = null, oNevCs = null, oNevHt= null, oNevHe = null;


                 for     (int i  = 0;     i < elemDb; i++)
             {
                 COra o = matOra[i,pOraNr];

                 o.elh = 1;
                 o.pnt.y = sor;
                 o.pnt.x = nap;


                    string sOk = o.ok;
                    string sTa = o.ta;
                    string sCs = o.cs;
                    string sHt = o.ht;
                    string sHe = o.he;

                    int oOkt = o.okt;

                    if (!sOk.Equals(""))
                        oNevOk = CNev.NevGet(CEnum.tip.ok, sOk);

                    if (!sTa.Equals(""))
                        oNevTa = CNev.NevGet(CEnum.tip.ta, sTa);

                    if (!sCs.Equals(""))
                        oNevCs = CNev.NevGet(CEnum.tip.cs, sCs);

                    if (!sHt.Equals(""))
                        oNevHt = CNev.NevGet(CEnum.tip.ht, sHt);

                    if (!sHe.Equals(""))
                        oNevHe = CNev.NevGet(CEnum.tip.he, sHe);

                 for (int y=sor;y<oFoly;y++)
                 {

            // okDb is added once per row, and only on element 0. ElhDel subtracts the same okDb,
            // so okDb must not change while a period is placed. Two distinct ok values over 2 rows
            // add 2 to each row.
            if (i == 0)  CAkt.dralariaSta[y, nap] = CAkt.dralariaSta[y, nap] + okDb;
                 if (!sOk.Equals(""))
                    {
                    if (oOkt == 1)
                        {
                    oNevOk.dralariaTanId[y,nap] = tanId;
                    oNevOk.dralariaElemNr[y,nap] = i;
                    oNevOk.dralariaOraNr[y,nap] = pOraNr;
                    oNevOk.dralariaSuly[y,nap] = suly;
                        }
                    }
                 // Subject and ht cells are counters and not owners, so removal must decrement
                 // them exactly once for each placement.
                 if (!sTa.Equals(""))
                    oNevTa.dralariaSuly[y,nap] = oNevTa.dralariaSuly[y,nap]+1;
                 if (!sCs.Equals(""))
                    {
                    oNevCs.dralariaTanId[y,nap] = tanId;
                    oNevCs.dralariaElemNr[y,nap] = i;
                    oNevCs.dralariaOraNr[y,nap] = pOraNr;
                    oNevCs.dralariaSuly[y,nap] = suly;
                    }
                 if (!sHt.Equals(""))
                    oNevHt.dralariaSuly[y,nap] = oNevHt.dralariaSuly[y,nap]+1;
                 if (!sHe.Equals(""))
                    {
                    oNevHe.dralariaTanId[y,nap] = tanId;
                    oNevHe.dralariaElemNr[y,nap] = i;
                    oNevHe.dralariaOraNr[y,nap] = pOraNr;
                    oNevHe.dralariaSuly[y,nap] = suly;
                    }
                }
             }

        // A placement on row 0 is fixed at once, so elh ends as -2 rather than 1.
        if (sor == 0) ElhFix(pOraNr);

        }

        // -----------------------------------------
        public void ElhFix(int   pOraNr
                            )
        // -----------------------------------------
        {
            int  oraDb =  matOra[0, pOraNr].ora;

        int   sor = matOra[0, pOraNr].pnt.y;
        int oFoly = sor + oraDb;

        int   nap = matOra[0, pOraNr].pnt.x;

            CNev oNevOk = null, oNevCs = null, oNevHe = null;


             for (int i=0; i<elemDb;i++)
             {
                matOra[i, pOraNr].elh = -2;


                 COra o = matOra[i,pOraNr];
                 string sOk = o.ok;
                 string sCs = o.cs;
                 string sHe = o.he;

                int oOkt = o.okt;

                 if (!sOk.Equals(""))
                    oNevOk = CNev.NevGet(CEnum.tip.ok, sOk);

                 if (!sCs.Equals(""))
                    oNevCs = CNev.NevGet(CEnum.tip.cs, sCs);

                 if (!sHe.Equals(""))
                    oNevHe = CNev.NevGet(CEnum.tip.he, sHe);

             for (int y=sor;y<oFoly;y++)
             {
                 if  (!sOk.Equals(""))
                        if  (oOkt == 1)
                        {
                 oNevOk.dralariaFix[y,nap] = true;
                        }
                 if  (!sCs.Equals("")) oNevCs.dralariaFix[y,nap] = true;
                 if  (!sHe.Equals("")) oNevHe.dralariaFix[y,nap] = true;

             }
             } // for i

        } // ElhFix
        // -----------------------------------------
        public void ElhDel(int   pOraNr)
        // -----------------------------------------
        {
        if (matOra[0, pOraNr].elh == 0) return;

        CNev oNevOk = null, oNevTa = null, oNevCs = null, oNevHt= null, oNevHe = null;

        int  oraDb =  matOra[0, pOraNr].ora;

        int   sor = matOra[0, pOraNr].pnt.y;
        int oFoly = sor + oraDb;

        int   nap = matOra[0, pOraNr].pnt.x;

        for (int i=0; i<elemDb;i++)
            {
             matOra[i, pOraNr].elh = 0;
             matOra[i, pOraNr].pnt.y = -1;
             matOra[i, pOraNr].pnt.x = -1;

             COra o = matOra[i,pOraNr];

             string sOk = o.ok;
             string sTa = o.ta;
             string sCs = o.cs;
             string sHt = o.ht;
             string sHe = o.he;

             int oOkt = o.okt;

             if (!sOk.Equals(""))
                oNevOk = CNev.NevGet(CEnum.tip.ok, sOk);

             if (!sTa.Equals(""))
                oNevTa = CNev.NevGet(CEnum.tip.ta, sTa);

             if (!sCs.Equals(""))
                oNevCs = CNev.NevGet(CEnum.tip.cs, sCs);

             if (!sHt.Equals(""))
                oNevHt = CNev.NevGet(CEnum.tip.ht, sHt);

             if (!sHe.Equals(""))
                oNevHe = CNev.NevGet(CEnum.tip.he, sHe);

         for (int y=sor;y<oFoly;y++)
         {
            // Mirrors ElhElh by subtracting okDb once per row for element 0.
            if (i == 0)  CAkt.dralariaSta[y, nap] = CAkt.dralariaSta[y, nap] - okDb;

             if (!sOk.Equals(""))
                    {
                    if (oOkt == 1)
                        {
                        oNevOk.dralariaTanId[y,nap] = -1;
                        oNevOk.dralariaElemNr[y,nap] = -1;
                        oNevOk.dralariaOraNr[y,nap] = -1;
                        oNevOk.dralariaSuly[y,nap] = 0;
                        oNevOk.dralariaFix[y,nap] = false;
                        }
                    }
             if (!sTa.Equals(""))
                 oNevTa.dralariaSuly[y,nap] = oNevTa.dralariaSuly[y,nap]-1;
             if (!sCs.Equals(""))
                     {
                     oNevCs.dralariaTanId[y,nap] = -1;
                     oNevCs.dralariaElemNr[y,nap] = -1;
                     oNevCs.dralariaOraNr[y,nap] = -1;
                     oNevCs.dralariaSuly[y,nap] = 0;
                     oNevCs.dralariaFix[y,nap] = false;
                     }
             if (!sHt.Equals(""))
                 oNevHt.dralariaSuly[y,nap] = oNevHt.dralariaSuly[y,nap]-1;
             if (!sHe.Equals(""))
                     {
                     oNevHe.dralariaTanId[y,nap] = -1;
                     oNevHe.dralariaElemNr[y,nap] = -1;
                     oNevHe.dralariaOraNr[y,nap] = -1;
                     oNevHe.dralariaSuly[y,nap] = 0;
                     oNevHe.dralariaFix[y,nap] = false;
                     }
         }
         // A room that a placement chose for the hour's room type (ht) is cleared after removal.
         if (!sHt.Equals("")) matOra[i,pOraNr].he = "";

             } // for i
        } // ElhDel

        // -----------------------------------------
        public void ElhDelTan(int pTip)
        // -----------------------------------------
        {

        for (int i=0;i<oraDb;i++)
        {
        int iElh = matOra[0,i].elh;
        if (iElh == (int)cElh.Igen) ElhDel(i);
        if (iElh == (int)cElh.Fix)
                {
                if (pTip == (int)cElh.Fix) ElhDel(i);
                }

        }
        } // ElhDelTan


        // -----------------------------------------
        public static string Fejlec(int pTanId
                                    ,int pElemNr
                                    ,int pOraNr
                                    ,CPnt pPnt
                                    )
        // -----------------------------------------
        {
        string s="", s2="";

        CTan oTan = TanGet(pTanId);
        // Row and cell texts come from the group of this element.
        COra oOra = oTan.matOra[pElemNr,pOraNr];

        s = CStr.TanTxt(pTanId, pElemNr);

        CNev oNevCs = CNev.NevGet(CEnum.tip.cs, oOra.cs);
        int iMinAtlag = oNevCs.atlag;
        int iMaradek  = oNevCs.marad;

        // A positive marad lowers the shown average by one, so atlag 4 with marad 2 prints 3 and
        // 2.
        if (iMaradek > 0) iMinAtlag--;

        s2 = "  [ "

            + CL.Get("1806")
            + ":"
            + oNevCs.osszOra
            + " "
            + CL.Get("1824")
            + ":"
            + oNevCs.tilt
            + " "
            + CL.Get("1122")
            + ":"
            + oNevCs.elobb
            + " "
            + CL.Get("1123")
            + ":"
            + oNevCs.kivul
            + " "
            + CL.Get("1116")
            + ":"
            + iMinAtlag
            + " "
            + CL.Get("1121")
            + ":"
            + iMaradek
            ;


        s = s + s2 + " ]";

        // PadRight only widens. A longer text is kept whole, and the position text follows
        // directly.
        s = s.PadRight(110,' ')
        + CL.Get("1826")
        + ":"
        + CStr.ElhTxt(pPnt);

        return s;
        } // Fejlec

        // -----------------------------------------
        public static void RTanSet(int pTanId, int pElemNr, int pOraNr)
        // -----------------------------------------
        {
        CAkt.RTanInit();

          CTan oTan = TanGet(pTanId);
            COra oOra = oTan.matOra[pElemNr,pOraNr];

        string s = oOra.cs;

        CNev oNev = CNev.NevGet(CEnum.tip.cs, s);
        oNev.DralariaCellaSet();

        CGep o = new CGep(pTanId);

        o.MMInit();
        o.MMKerFeltolt();
        o.MMFeltolt();

        // Rows 0..16 inclusive, 17 in all, across every day column. dralariaTan must be at least 17 by
        // napDb.
        for    (int y=0;y <=  (int)cMax.Ora;y++)
            for (int x=0;x < CAkt.napDb;x++)
        {

        string s1 = oNev.dralariaCella[y,x];
        string s2 = "";
        string s3 = "";
        string s4 = "";
        string s5 = "";
        string s6 = "";

        switch (o.mm[y,x,pOraNr])
        {

        case -4:

            s2 = CL.Get("1824"); // tiltott cella nev
            break;
        case -2:

            s3 = CL.Get("1810"); // elhelyezett cella nev
            break;
        case -3:
        // -3 shares this branch but is not positive, so it adds no "*".
        default:

            if (o.mm[y,x,pOraNr] > 0) s4 = "*"; // potencialis cella jel
            break;
        }

        // Labels the cell with the 1-based number of the period of this lesson whose rows cover it
        // in this column. Periods reset by ElhDel have x -1 and never match.
        for (int i=0;i<oTan.oraDb;i++)
                        {
                    COra oOraT = oTan.matOra[0,i];
                    int  oOraDb = oOraT.ora;
                    CPnt oPnt = oOraT.pnt;
                    int  oFelsoSor = oPnt.y,
                         oNap = oPnt.x;
                    int  oAlsoSor = oFelsoSor+oOraDb;
                    if (y >= oFelsoSor && y < oAlsoSor && oNap == x)
                    {
                        s5 = " " +(i+1) + "." + CL.Get("1801");
                        break;
                    }

                        }

        if (oNev.dralariaPer[y,x] == -6) s6 = " ~";
        if (oNev.dralariaPer[y,x] == -5) s6 = "~~";

        string sKiir = "";

        // The 1824 text, when present, is shown alone. Otherwise the cell shows the name's cell
        // text with the period label and the 1810 text, or "*" when the cell text is empty. In
        // both of these cases, a tilde mark from dralariaPer -6 or -5 is appended.
        if      (!s2. Equals("")) sKiir = s2;
        else
            {
            if (!s1.Equals("")) {
                                sKiir = s1;
                                if (!s5.Equals("")) sKiir = sKiir + " " + s5;
                                if (!s3.Equals("")) sKiir = sKiir + " " + s3;
                                          }
                                else
                                sKiir = s4;
            if (!s6.Equals("")) sKiir = sKiir + " " + s6;
            }
        CAkt.dralariaTan[y,x] = sKiir;

        } // for x

        } // RTanSet

    /// <summary>
    /// Within this class, only TanUj, TanDel and CollTanDel change this list, while TanGet and the
    /// Coll methods read it.
    /// </summary>
    public static ArrayList collTan = new ArrayList();

    } // class

} // namespace torvaDex
