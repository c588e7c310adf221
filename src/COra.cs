using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex
{
    public class COra
    {
        public static ArrayList collOra = new ArrayList();

        public int oraId = -1;
        public int tanId = -1;
        public int elemNr = -1;
        public int oraNr = -1;
        public string ok = "";
        public string ta = "";
        public string cs = "";
        public int ora = -1;
        public int elh = -1;
        public CPnt pnt;
        public string ht = "";
        public string he = "";
        public int ker = -1;
        public int okt = -1;
        public int suly = -1;
        // Nem mentődik
        public bool jel = false;

        #region --- KONSTRUKTOROK ---

        public COra()
        {
        }

        /// <summary>
        /// The ad hoc constructor starts unplaced: elh 0, point (-1,-1), no rooms, ker 0, okt 1,
        /// weight 1.
        /// </summary>
        public COra(int pTanId, int pElemNr, int pOraNr, string pOk, string pTa, string pCs, int pOra) // AD_HOC
        {
            // The id is taken before the object is added to collOra, so two objects built before
            // either is added get the same id.
            this.oraId = COra.OraIdUj();
            this.tanId = pTanId;
            this.elemNr = pElemNr;
            this.oraNr = pOraNr;
            this.ok = pOk;
            this.ta = pTa;
            this.cs = pCs;
            this.ora = pOra;
            this.elh = 0;
            this.pnt = new CPnt(-1, -1);
            this.ht = "";
            this.he = "";
            this.ker = 0;
            this.okt = 1;
            this.suly = 1;
            this.jel = false;
        }

        public COra(int pTanId, int pElemNr, int pOraNr, string pOk,
                    string pTa, string pCs, int pSuly, int pOra,
                    int pElh, CPnt pPnt, string pHt, string pHe, int pKer, int pOkt) // Betöltés
        {
            this.oraId = COra.OraIdUj();
            this.tanId = pTanId;
            this.elemNr = pElemNr;
            this.oraNr = pOraNr;
            this.ok = pOk;
            this.ta = pTa;
            this.cs = pCs;
            this.ora = pOra;
            this.elh = pElh;
            // The point is copied so that later changes to the caller's CPnt do not move this
            // lesson.
            this.pnt = new CPnt(pPnt.y, pPnt.x);
            this.ht = pHt;
            if (ht == null) ht = "";
            this.he = pHe;
            if (he == null) he = "";
            this.ker = pKer;
            this.okt = pOkt;
            this.suly = pSuly;
            // A negative weight, including the -1 field default, becomes 1.
            if (suly < 0) suly = 1;
            this.jel = false;
        }
        #endregion --- KONSTRUKTOROK ---

        #region --- COLLECTION ---

        public static int OraUj(int pTanId, int pElemNr, int pOraNr, string pOk,
                        string pTa, string pCs, int pOra)
        {
            // AD_HOC 
            COra newELEM = new COra(pTanId, pElemNr, pOraNr, pOk,
                                    pTa, pCs, pOra);
            COra.collOra.Add(newELEM);
            return newELEM.oraId;
        }

        public static int OraUj(int pTanId, int pElemNr, int pOraNr, string pOk,
                string pTa, string pCs, int pSuly, int pEgyOra, int pElh,
                CPnt pPnt, string pHt, string pHe, int pKer, int pOktat)
        {
            // Teljes adatbetöltésnél
            COra newELEM = new COra(pTanId, pElemNr, pOraNr, pOk,
                                    pTa, pCs, pSuly, pEgyOra, pElh,
                                    pPnt, pHt, pHe, pKer, pOktat);
            COra.collOra.Add(newELEM);
            return newELEM.oraId;
        }

        public static COra OraGet(int pOraId)
        {
            for (int i = 0; i < COra.collOra.Count; i++)
            {
                COra elem = (COra)COra.collOra[i];
                if (elem.oraId == pOraId) return elem;
            }
            return null;
        }

        public static void OraDel(int pOraId)
        {
            for (int i = 0; i < COra.collOra.Count; i++)
            {
                COra elem = (COra)COra.collOra[i];
                if (elem.oraId == pOraId)
                {
                    COra.collOra.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Clears only the lesson list. The id counter comes from the list, so ids restart at 0
        /// afterwards.
        /// </summary>
        public static void CollOraDel()
        {
            while (COra.collOra.Count > 0) COra.collOra.RemoveAt(0);
        }

        /// <summary>
        /// pTip selects which saved assignments to reset on every lesson: 0 room type and room, 1
        /// only the room, 2 the request, 3 the teaching type. Other values do nothing.
        /// </summary>
        public static void OraInit(int pTip)
        {
            for (int i = 0; i < collOra.Count; i++)
            {
                COra elem = (COra)collOra[i];
                switch (pTip)
                {
                    case 0: // teljes
                        elem.ht = "";
                        elem.he = "";
                        break;
                    case 1: // nem marad építő
                        elem.he = "";
                        break;
                    case 2: // minden konkrét elvetése
                        elem.ker = 0;
                        break;
                    case 3: // minden nem típus elvetése
                        elem.okt = 1;
                        break;
                }
            }
        }

        public static void KeziElhFix(int pTanId, int pOraNr, CPnt pPnt)
        {
            CTan tanELEM = CTan.TanGet(pTanId);
            // The placement state is read from element 0 of the lesson column; all elements of one
            // lesson are treated as sharing it.
            int elhTip = tanELEM.matOra[0, pOraNr].elh;
            switch(elhTip)
            {
                case 0:
                    // Ha Nincs előhelyezve, akkor 
                    // 1. Minden elemére, ahol van hozott terem kell építőt találni
                    // Mintha a pPnt bal felső pozíciójára helyezést próbálnánk
                    CGep gep = new CGep(pTanId);
                    gep.MMInit();
                    gep.MMKerFeltolt();
                    gep.MMFeltolt();
                    // Rooms are written one element at a time. If a later element finds no room,
                    // the earlier ones keep the rooms already assigned.
                    for(int i = 0; i < tanELEM.elemDb; i++)
                    {
                        string sHt = string.Copy(tanELEM.matOra[i, pOraNr].ht);
                        if (!sHt.Equals(""))
                        {
                            string sHe = gep.mmHe[pPnt.y, pPnt.x, pOraNr, i];
                            if (!sHe.Equals(""))
                            {
                                // Ha van megfelelő elem, akkor beírjuk
                                tanELEM.matOra[i, pOraNr].he = sHe;
                            }
                            else
                            {
                                // ha valamelyik nem kap helyet, akkor kilépünk
                                MessageBox.Show(CL.Get("1786"), CL.Get("0030"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    // Előhelyezés végrehajtása 
                    if (tanELEM.ElhFree(pOraNr, pPnt, true))
                    {
                        tanELEM.ElhElh(pOraNr, pPnt);
                    }
                    else
                    {
                        return;
                    }
                    break;
                case 1:
                    tanELEM.ElhFix(pOraNr);
                    break;
            }

            // The per-name hour totals are recomputed only after a placement actually changed.
            CNev.CollNevOraSzumSet();
        }

        public static void KeziElhDel(int pTanId, int pOraNr)
        {
            CTan tanELEM = CTan.TanGet(pTanId);
            int elhTip = tanELEM.matOra[0, pOraNr].elh;
            if (elhTip == 0)
            {
                // Ha nem előhelyezett, akkor kilépünk
                MessageBox.Show(CL.Get("1800") + ": " + CL.Get("1817"), CL.Get("0034"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            tanELEM.ElhDel(pOraNr);
            CNev.CollNevOraSzumSet();
        }

        /// <summary>
        /// Returns {room type, room}, holding the values that were released or newly set. Both are
        /// empty when nothing was selected.
        /// </summary>
        public static string[] HtForgat(int pTanId, int pElemNr, int pOraNr)
        {
            string[] result = new string[2];
            result[0] = "";
            result[1] = "";
            // Hozott terem
            CTan tan = CTan.TanGet(pTanId);
            COra oraELEM = tan.matOra[pElemNr, pOraNr];
            // Kijelölt sor elemei
            string oHt = oraELEM.ht;
            if (oHt == null) oHt = string.Copy("");
            string oHe = oraELEM.he;
            if (oHe == null) oHe = string.Copy("");
            // Kijelölt hozott terem
            string akHt = CAkt.kiHt;
            if (akHt == null) akHt = string.Copy("");
            int oOra = oraELEM.ora;
            int oElh = oraELEM.elh;
            CPnt oPnt = new CPnt(oraELEM.pnt.y, oraELEM.pnt.x);
            // Forgatás
            if (oHt.Equals("")) // Nem hozott, azaz csak építő 
            {
                if (akHt.Equals(""))
                {
                    // Nem jelölt ki hozott termet
                    MessageBox.Show(CL.Get("0093"), CL.Get("0036"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return result;
                }
                else // Elhelyezzük
                {
                    // A placed lesson is lifted out before its rooms change, then put back at the
                    // saved point oPnt further down.
                    if (oElh != 0)
                    {
                        // El kell távolítani az elemet az előhelyezettek közül 
                        tan.ElhDel(pOraNr);
                    }
                    // Rögzítjük a kijelölt hozott termet
                    oraELEM.ht = string.Copy(akHt);
                    oraELEM.he = "";
                    // Az új hozott terem NevSzum-jának frissítése
                    CNev nevH = CNev.NevGet(CEnum.tip.ht, akHt);
                    nevH.OraSzumSet();
                    // Az előző építő NevSzum-jának frissítése
                    if (!oHe.Equals(""))
                    {
                        CNev nevE = CNev.NevGet(CEnum.tip.he, oHe);
                        nevE.OraSzumSet();
                    }
                    result[0] = akHt;
                    result[1] = oHe;
                }
            }
            else // Hozott teremmel hozza elő ezt az elemet
            {
                if (oElh != 0)
                {
                    // El kell távolítani az elemet az előhelyezettek közül 
                    tan.ElhDel(pOraNr);
                }
                // Előző elem végleges törlése
                oraELEM.ht = "";
                oraELEM.he = "";
                // Az előző hozott terem NevSzum-jának frissítése
                CNev nevH = CNev.NevGet(CEnum.tip.ht, oHt);
                nevH.OraSzumSet();
                // Az előző építő NevSzum-jának frissítése
                if (!oHe.Equals(""))
                {
                    CNev nevELEM = CNev.NevGet(CEnum.tip.he, oHe);
                    nevELEM.OraSzumSet();
                }
                // Adatok az elemnek
                result[0] = oHt;
                result[1] = oHe;
            }
            // Előhelyezés helyreállítása
            if (oElh != 0)
            {
                tan.ElhElh(pOraNr, oPnt);
            }
            // Ha volt kézi előhelyezés, akkor azt itt kell megívnunk 
            if (oElh == -2)
            {
                tan.ElhFix(pOraNr);
            }

            return result;
        }

        public static string[] HeForgat(int pTanId, int pElemNr, int pOraNr)
        {
            string[] result = new string[2];
            result[0] = "";
            result[1] = "";
            CTan tanELEM = CTan.TanGet(pTanId);
            COra oraELEM = tanELEM.matOra[pElemNr, pOraNr];
            // Kijelölt sor elemei
            string oHt = oraELEM.ht;
            if (oHt == null) oHt = string.Copy("");
            string oHe = oraELEM.he;
            if (oHe == null) oHe = string.Copy("");
            // Kijelölt építő
            string akHe = CAkt.kiHe;
            if (akHe == null) akHe = string.Copy("");
            int oOra = oraELEM.ora;
            int oElh = oraELEM.elh;
            CPnt oPnt = new CPnt(oraELEM.pnt.y, oraELEM.pnt.x);
            int pozY = oPnt.y;
            // The lesson covers ora consecutive rows starting at pnt.y. For example y=2 and ora=3
            // check rows 2, 3 and 4 in column pnt.x.
            int maxY = pozY + oOra;
            int pozX = oPnt.x;
            // Forgatás
            if (oHe.Equals(""))
            {
                if (akHe.Equals(""))
                {
                    // Nem jelölt ki építőt
                    MessageBox.Show(CL.Get("0094"), CL.Get("0034"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return result;
                }
                CNev nevHe = CNev.NevGet(CEnum.tip.he, akHe);
                // Az előhelyezéseket meg kell szüntetni
                if (oElh != 0)
                {
                    // Before the room takes over a placed lesson, every covered slot must be free
                    // in that room's schedule and not blocked; a value of 0 or more means taken.
                    for (int pY = pozY; pY < maxY; pY++)
                    {
                        // Foglalt vagy tiltott hely esetén kilépünk
                        if (nevHe.dralariaTanId[pY, pozX] >= 0)
                        {
                            MessageBox.Show(CL.Get("1832") + "!", CL.Get("0034"),
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
                            return result;
                        }

                        if (nevHe.dralariaTilt[pY, pozX] >= 0)
                        {
                            MessageBox.Show(CL.Get("1822") + "!", CL.Get("0034"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                    // Előhelyezés törlés
                    tanELEM.ElhDel(pOraNr);
                }
                // Az elem rögzítése
                oraELEM.ht = "";
                oraELEM.he = string.Copy(akHe);
                // Az új építő NevSzum-jának frissítése
                nevHe.OraSzumSet();
                // Az előző hozott terem NevSzum-jának frissítése
                if (!oHt.Equals(""))
                {
                    CNev nevHt = CNev.NevGet(CEnum.tip.ht, oHt);
                    nevHt.OraSzumSet();
                }
                result[0] = oHt;
                result[1] = akHe;
            }
            else
            {
                if (oElh != 0)
                {
                    // El kell távolítani az elemet az előhelyezettek közül 
                    tanELEM.ElhDel(pOraNr);
                }
                // Előző elem végleges törlése
                oraELEM.ht = "";
                oraELEM.he = "";
                // Az előző építő NevSzum-jának frissítése
                CNev nevHe = CNev.NevGet(CEnum.tip.he, oHe);
                nevHe.OraSzumSet();
                // Az előző hozott terem NevSzum-jának frissítése
                if (!oHt.Equals(""))
                {
                    CNev nevHt = CNev.NevGet(CEnum.tip.ht, oHt);
                    nevHt.OraSzumSet();
                }
                result[0] = oHt;
                result[1] = oHe;
            }
            // Az elhelyezés helyreállítása
            if (oElh != 0)
            {
                tanELEM.ElhElh(pOraNr, oPnt);
            }
            // Ha volt kézi előhelyezés, akkor azt itt kell megívnunk 
            if (oElh == -2)
            {
                tanELEM.ElhFix(pOraNr);
            }
            return result;
        }

        // Azonosítók létrehozása
        public static int OraIdUj()
        {
            int maxKeszId = -1;
            int ik = -1;
            for (int i = 0; i < COra.collOra.Count; i++)
            {
                COra elem = (COra)COra.collOra[i];
                ik = elem.oraId;
                if (ik > maxKeszId) maxKeszId = ik;
            }
            maxKeszId = maxKeszId + 1;
            return maxKeszId;
        }

        /// <summary>
        /// Same max+1 rule over subject ids, counting only subjects that already have at least one
        /// lesson.
        /// </summary>
        public static int TanIdUj()
        {
            int maxKeszId = -1;
            int ik = -1;
            for (int i = 0; i < collOra.Count; i++)
            {
                COra elem = (COra)collOra[i];
                ik = elem.tanId;
                if (ik > maxKeszId) maxKeszId = ik;
            }
            maxKeszId = maxKeszId + 1;
            return maxKeszId;
        }
        #endregion --- COLLECTION ---
    }
}
