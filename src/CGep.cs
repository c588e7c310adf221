/*
 * Places one item at a time into a grid of days and rows. GepVez runs rounds in which
 * CTanKezi.TanOptKiv picks an item id, a new CGep is built for it, ElhOptMegh searches for the
 * cheapest allowed layout and ElhOpt writes it back through the CTan methods. The search must run
 * in this order: OraFixFeltolt and NapFelhFeltolt mark blocked days, MMInit clears the cost table,
 * MMKerFeltolt and MMFeltolt fill it, NapiSulyMinMegh keeps the cheapest start row per ora and
 * day, and NapokOptKiv picks the set of days. The instance arrays carry results from one step to
 * the next, and the static CAkt fields set the day count, limits, flags and the rule level that
 * Tovabb reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex
{
    /// <summary>
    /// One instance serves one placement attempt. The arrays are filled by ElhOptMegh and then read
    /// by ElhOpt, so the instance must not be shared between items.
    /// </summary>
    public class CGep
    {
        public int tanId;               // Ez a szám azonosítja a tantárgyat.
        /// <summary>
        /// Number of element rows in kivTan.matOra; it is the first index of matOra and the last
        /// dimension of mmHe.
        /// </summary>
        public int elemDb;
        public int oraDb;               // Azt mondja meg, hogy a tantárgynak mindösszesen hány órája van.
        /// <summary>
        /// Added in MMFeltolt to the CAkt.dralariaSta count of each covered row when
        /// CAkt.ruFigyelCsDb is set.
        /// </summary>
        public int okDb;
        /// <summary>
        /// Picks which rule levels ElhOptMegh tries. ElhOpt raises it by one before writing it
        /// back, and GepVez compares that raised value with 600.
        /// </summary>
        public int suly;

        public CTan kivTan;

        public bool[] oraFix;           // Lefoglalt óra-e.
        /// <summary>
        /// True when a day may take a new ora. NapFelhFeltolt sets it false for days holding a
        /// fixed ora or a name clash, and NapokOptKiv then sets sulyOpt to -1 for those days.
        /// </summary>
        public bool[] napFelh;
        /// <summary>
        /// Per-day penalty taken from the clashing element's suly. NapiSulyMinMegh adds it only
        /// when CAkt.ruFigyelNev is set.
        /// </summary>
        public int[] nevMiattSuly;
        /// <summary>
        /// Per-day id recorded for a name clash, with -1 meaning none. ElhOpt passes it to
        /// COra.OraGet and removes that placement when the day is chosen.
        /// </summary>
        public int[] nevMiattElhDel;

        /// <summary>
        /// Cost table indexed [start row, day, ora index]. Zero or more is a usable cost, capped at
        /// 32000, and -2, -3, -4 and -6 are markers that MMFeltolt and NapiSulyMinMegh skip.
        /// </summary>
        public int[,,] mm;
        /// <summary>
        /// The he name chosen for each start row, day, ora index and element row. ElhOpt copies it
        /// into the COra when that COra's ht is not empty.
        /// </summary>
        public string[,,,] mmHe;

        /// <summary>
        /// Cheapest mm cost per [ora, day], or -1 when no start row fits. kezdOpt holds the start
        /// row that gave it.
        /// </summary>
        public int[,] sulyOpt;
        public int[,] kezdOpt;
        public int[] napOpt;            // Ez a végeredménye az optimális napkiválasztásnak az egyes óráknál
        /// <summary>
        /// For a fixed ora the search writes -1 here, and -1 never matches a real day in the clash
        /// check.
        /// </summary>
        public int[] napK;              // Ez a kombináció próbálgatása, amikor még nem biztos, hogy a legjobb a találat

        public int[] sulyK;             // Ez pedig egy napkombináció súlya

        /// <summary>
        /// Array sizes come from the item's oraDb and elemDb and from CAkt.napDb, so an item with 0
        /// ora gets empty per-ora arrays.
        /// </summary>
        public CGep(int pTanId)
        {
            // A negative id, or an id that CTan.TanGet cannot find, returns before any array is
            // built. Every array field stays null in that case.
            if (pTanId < 0) return;

            this.kivTan = CTan.TanGet(pTanId);
            if (this.kivTan == null) return;

            this.tanId = pTanId;
            this.elemDb = kivTan.elemDb;
            this.oraDb = kivTan.oraDb;
            this.okDb = kivTan.okDb;
            this.suly = kivTan.suly;

            this.oraFix = new bool[this.oraDb];
            this.napFelh = new bool[CAkt.napDb];
            this.nevMiattSuly = new int[CAkt.napDb];
            this.nevMiattElhDel = new int[CAkt.napDb];

            // The first dimension has 17 row slots. Each row index used by MMKerFeltolt, MMFeltolt
            // and NapiSulyMinMegh must stay below 17.
            this.mm = new int[17, CAkt.napDb, this.oraDb];
            this.mmHe = new string[17, CAkt.napDb, this.oraDb, this.elemDb];

            this.sulyOpt = new int[this.oraDb, CAkt.napDb];
            this.kezdOpt = new int[this.oraDb, CAkt.napDb];
            this.napOpt = new int[this.oraDb];
            this.napK = new int[oraDb];
            this.sulyK = new int[oraDb];
        }

        // Az elhelyezések vezérlő metódusa.
        public static string GepVez(ProgressBar pPBar, Label pUzen, TextBox pNaplo)
        {
            // When no ora exists, the result stays an empty string. Otherwise it becomes a CL.Get
            // text followed by the elapsed seconds.
            string result = "";
            // Environment.TickCount counts milliseconds. Every exit path after the no-ora check
            // sets timeEnd before the time is computed at the end.
            double timeStart = Environment.TickCount;
            double timeEnd = 0;

            // Ha nincsenek órák, akkor semmit sem csinálunk. 
            if (COra.collOra.Count <= 0)
            {
                MessageBox.Show(CL.Get("0042"), CL.Get("0034"));
                return result;
            }

            // New log lines are put in front of the old text, so the newest entry stays at the top
            // of the TextBox.
            pNaplo.Text = "\r\n" + CL.Get("3002") + "\r\n" + pNaplo.Text;

            string[] nevStrings = CNev.NevSorted(CEnum.tip.cs);

            // Before any placement, each cs name gets perSuly of at least 1 and perIng inside
            // 1..3. For example, perIng 0 or 5 becomes 1. ElhOptMegh later raises perIng, but
            // never above 3.
            for (int k = 0; k < nevStrings.Length; k++)
            {
                CNev nev = CNev.NevGet(CEnum.tip.cs, nevStrings[k]);
                if (nev.perSuly < 1) nev.perSuly = 1;
                int i = nev.perIng;
                if (i < 1 || i > 3) nev.perIng = 1;
            }

            // These three CTan collection calls run once, before the rounds start. Only
            // CTan.CollTanSulyFelez is called again inside the rounds.
            CTan.CollTanSulySet();            
            CTan.CollTanMinAtlagSet();
            CTan.CollTanOkHeSulySet();
            
            pPBar.Visible = true;
            pPBar.Minimum = 0;
            // The bar maximum is the number of CTan items, and each pass shows tanDb minus
            // CAkt.ruElhdoDb. For example, 40 items with ruElhdoDb 12 puts the bar at 28.
            int tanDb = CTan.collTan.Count;
            pPBar.Maximum = tanDb;
            pPBar.Value = 0;

            int j = 0;
            string kivNev;
            bool leall = false;

            // At most 9 outer rounds. Each round that ends normally calls CollTanSulyFelez(10) and
            // starts the inner loop again with ruTanKivTip at 0.
            while (j < 9)
            {
                pNaplo.Text = CL.Get("3008") + ": " + j + "\r\n" + pNaplo.Text;

                CAkt.ruTanKivTip = 0;
                // The inner loop ends only when ruTanKivTip reaches 4 or when leall is set.
                // ruTanKivTip grows by one for each placed item whose raised suly is at least 600.
                while (CAkt.ruTanKivTip < 4)
                {
                    // A CAkt.ruFutasTip value of 2 at the start of a pass stops the run with no
                    // message, and the elapsed time is still reported.
                    if (CAkt.ruFutasTip == 2)
                    {
                        timeEnd = Environment.TickCount;
                        leall = true;
                        break;
                    }

                    // DralariaPerSet runs on every cs name before an item is chosen, and again
                    // after each placement, so the next choice sees the latest grid.
                    for (int k = 0; k < nevStrings.Length; k++)
                    {
                        kivNev = nevStrings[k];
                        CNev nev = CNev.NevGet(CEnum.tip.cs, kivNev);
                        nev.DralariaPerSet();
                    }

                    // -1 means no item was chosen. That ends the whole run after a message.
                    int tanId = CTanKezi.TanOptKiv();

                    if (CAkt.ruFigyelDebug)
                    {
                        pNaplo.Text = tanId + ", " + pNaplo.Text;
                    }

                    pPBar.Value = tanDb - CAkt.ruElhdoDb;
                    pUzen.Text = CL.Get("1713") + ": " + CAkt.ruElhdoDb;
                    // DoEvents lets the form repaint the bar and label inside this long loop and
                    // handle waiting input.
                    Application.DoEvents();

                    if (tanId == -1)
                    {
                        timeEnd = Environment.TickCount;
                        MessageBox.Show(CL.Get("3102"), CL.Get("0034"));
                        leall = true;
                        break;
                    }

                    // When the remaining count is at or below CAkt.stopDb, the user is asked. Yes
                    // lowers stopDb by 2, never below 0, and the run goes on; No stops it. From
                    // stopDb 3 the next prompt comes at 1, then at 0, and after that every pass
                    // with 0 remaining asks again.
                    if (CAkt.ruFigyelStopDb)
                    {
                        if (CAkt.ruElhdoDb <= CAkt.stopDb)
                        {
                            timeEnd = Environment.TickCount;
                            if (MessageBox.Show(CL.Get("3126") + "\r\n" + CL.Get("3127"), CL.Get("0036"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CAkt.stopDb -= 2;
                                if (CAkt.stopDb < 0) CAkt.stopDb = 0;
                            }
                            else
                            {
                                leall = true;
                                break;
                            }
                        }
                    }

                    // A fresh CGep per pass means no table from the previous item is reused.
                    // ElhOpt reads napOpt and kezdOpt, so it may run only after ElhOptMegh
                    // returned true.
                    CGep kivGep = new CGep(tanId);
                    bool megh = kivGep.ElhOptMegh();
                    // On failure ElhOptMegh has already shown its own message, and here the whole
                    // run stops.
                    if (!megh)
                    {
                        timeEnd = Environment.TickCount;
                        leall = true;
                        break;
                    }

                    kivGep.ElhOpt();

                    for (int k = 0; k < nevStrings.Length; k++)
                    {
                        kivNev = nevStrings[k];
                        CNev nev = CNev.NevGet(CEnum.tip.cs, kivNev);
                        nev.DralariaPerSet();
                    }

                    // kivGep.suly already includes the increment made inside ElhOpt. An item whose
                    // stored suly was 599 therefore reaches 600 and counts toward the 4.
                    if (kivGep.suly >= 600)
                    {
                        CTan.CollTanSulyFelez(10);
                        CAkt.ruTanKivTip += 1;
                        pNaplo.Text = "\t" + CL.Get("1105") + ": " + CAkt.ruTanKivTip + "\r\n" + pNaplo.Text;
                    }
                }

                // leall was set inside the inner loop, and this break carries it out of the outer
                // loop too.
                if (leall) break;

                CTan.CollTanSulyFelez(10);
                j++;
            }

            // Az elhelyezési fordulatok vége
            if (!leall)
            {
                string uzenet =
                    CL.Get("3104") + "\r\n" +
                    CL.Get("3106") + "\r\n" +
                    CL.Get("3108") + "\r\n" +
                    CL.Get("3110") + "\r\n" +
                    CL.Get("3112") + "\r\n\r\n" +
                    CL.Get("3118");

                timeEnd = Environment.TickCount;
                MessageBox.Show(uzenet, CL.Get("0034"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Every exit after the no-ora check leaves CAkt.ruFutasTip at 2, the same value the
            // inner loop checks to stop.
            CAkt.ruFutasTip = 2;

            pPBar.Value = 0;
            pUzen.Text = "";

            // For example, 12500 ms between the two tick readings gives 12.5 sec.
            result = CL.Get("3100") + ": " + ((timeEnd - timeStart) / 1000) + " sec";

            return result;
        }

        // Itt lesz feltöltve az oraFix tömb.
        public void OraFixFeltolt()
        {
            // Only element row 0 is read. An ora counts as fixed when that row's elh is -2, and
            // NapKombKiv then gives it day -1 with weight 0.
            for (int i = 0; i < this.oraDb; i++)
            {
                if (this.kivTan.matOra[0, i].elh == -2)
                    this.oraFix[i] = true;
                else
                    this.oraFix[i] = false;
            }
        }

        /// <summary>
        /// Returns true when NapokOptKiv found a day combination under the 32000 sentinel. napOpt
        /// and kezdOpt then hold the layout that ElhOpt will write.
        /// </summary>
        public bool ElhOptMegh()
        {
            bool result = false;

            // Because of this check the method returns false without showing the failure message.
            if (this.tanId < 0) return result;
            
            // Calls ElhDelTan with cElh.Igen before anything is read. Every later step reads the
            // matOra elh values as they stand after this call.
            this.kivTan.ElhDelTan((int)cElh.Igen);

            // oraFix must be ready before NapokOptKiv, because NapKombKiv uses it to skip day
            // choices.
            this.OraFixFeltolt();

            // Only CAkt.napDb values 5, 6, 10, 11 and 12 are handled. Any other value leaves
            // result false, which shows the failure message.
            switch (CAkt.napDb)
            {
                case 5:
                case 6:
                    result = false;
                    // The order matters. MMInit zeroes mm, so MMKerFeltolt must come after it or
                    // its -4 marks would be erased. MMFeltolt skips cells that are already marked,
                    // and NapiSulyMinMegh needs the finished mm.
                    this.NapFelhFeltolt();
                    this.MMInit();
                    this.MMKerFeltolt();
                    this.MMFeltolt();
                    this.NapiSulyMinMegh();

                    // For one week, items with suly below 100 first try level 1, where Tovabb
                    // forbids close days. Everyone then falls back to level 2, which Tovabb does
                    // not restrict for 5 or 6 days. With suly 120, only level 2 runs.
                    if (this.suly < 100)
                    {
                        CAkt.ruOptSzint = 1;
                        result = this.NapokOptKiv();
                        // This break leaves the switch, so a successful level 1 skips level 2 and
                        // the perIng step.
                        if (result) break;
                    }

                    CAkt.ruOptSzint = 2;
                    result = this.NapokOptKiv();
                    if (!result)
                    {
                        // When no layout was found and CAkt.ruFigyelPer is off, the perIng of each
                        // element row's cs name goes up by one, capped at 3. GepVez's own clamp at
                        // start never undoes this during a run.
                        if (!CAkt.ruFigyelPer)
                        {
                            for (int i = 0; i < this.elemDb; i++)
                            {
                                string kivNev = this.kivTan.matOra[i, 0].cs;
                                CNev nev = CNev.NevGet(CEnum.tip.cs, kivNev);
                                nev.perIng = nev.perIng + 1;
                                if (nev.perIng > 3) nev.perIng = 3;
                            }
                        }
                    }
                    break;
                case 10:
                case 11:
                case 12:
                    result = false;
                    // Without CAkt.ruFigyelHetiDb the ladder is level 1 (suly below 20), then 11
                    // (below 40), then 2 (below 60), then 3, which is always tried. Tovabb has no
                    // rules for level 3, so only cost counts there. With suly 45, levels 2 and 3
                    // are tried.
                    if (!CAkt.ruFigyelHetiDb)
                    {
                        this.NapFelhFeltolt();
                        this.MMInit();
                        this.MMKerFeltolt();
                        this.MMFeltolt();
                        this.NapiSulyMinMegh();

                        if (this.suly < 20)
                        {
                            CAkt.ruOptSzint = 1;
                            result = this.NapokOptKiv();
                            if (result) break;
                        }

                        if (this.suly < 40)
                        {
                            CAkt.ruOptSzint = 11;
                            result = this.NapokOptKiv();
                            if (result) break;
                        }

                        if (this.suly < 60)
                        {
                            CAkt.ruOptSzint = 2;
                            result = this.NapokOptKiv();
                            if (result) break;
                        }

                        CAkt.ruOptSzint = 3;
                        result = this.NapokOptKiv();
                        if (result) break;
                    }
                    else
                    {
                        // With CAkt.ruFigyelHetiDb set, only level 1 (when suly is below 50) and
                        // then level 11 are tried. Level 2 and level 3 are never used here.
                        this.NapFelhFeltolt();
                        this.MMInit();
                        this.MMKerFeltolt();
                        this.MMFeltolt();
                        this.NapiSulyMinMegh();

                        if (this.suly < 50)
                        {
                            CAkt.ruOptSzint = 1;
                            result = this.NapokOptKiv();
                            if (result) break;
                        }

                        CAkt.ruOptSzint = 11;
                        result = this.NapokOptKiv();
                        if (result) break;
                    }

                    if (!result)
                    {
                        if (!CAkt.ruFigyelPer)
                        {
                            for (int i = 0; i < this.elemDb; i++)
                            {
                                string kivNev = this.kivTan.matOra[i, 0].cs;
                                CNev nev = CNev.NevGet(CEnum.tip.cs, kivNev);
                                nev.perIng = nev.perIng + 1;
                                if (nev.perIng > 3) nev.perIng = 3;
                            }
                        }
                    }
                    break;
            }

            if (!result)
            {
                // CStr.TanTxt names the item in the warning, and the false result also stops
                // GepVez.
                MessageBox.Show(CStr.TanTxt(this.tanId, 0) + "\r\n" + CL.Get("3132"),
                    CL.Get("0034"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return result;
        }

        // Az elhelyezés a kiválasztott cellákra
        public void ElhOpt()
        {
            if (this.tanId < 0) return;

            COra elmMatOra;
            int i;
            // The first pass covers every element row and ora whose elh is 0. It copies the he
            // chosen in mmHe for that start row and day when ht is not empty, and frees the target
            // cell through ElhFree. All three passes pick their ora by the row-0 elh value or by
            // each row's own elh value, as written.
            for (int n = 0; n < this.elemDb; n++)
            {
                for (i = 0; i < this.oraDb; i++)
                {
                    elmMatOra = this.kivTan.matOra[n, i];
                    if (elmMatOra.elh == 0)
                    {
                        // j is the chosen day and y the cheapest start row for that day, both
                        // produced by ElhOptMegh.
                        int j = this.napOpt[i];
                        int y = this.kezdOpt[i, j];

                        if (!elmMatOra.ht.Equals(""))
                            elmMatOra.he = string.Copy(this.mmHe[y, j, i, n]);

                        CPnt k = new CPnt(y, j);
                        this.kivTan.ElhFree(i, k, false);
                    }
                }
            }

            // The second pass, for each ora to be placed, removes the placement that
            // NapFelhFeltolt recorded as clashing on the chosen day. This runs before ElhElh in
            // the third pass.
            for (i = 0; i < this.oraDb; i++)
            {
                elmMatOra = this.kivTan.matOra[0, i];
                if (elmMatOra.elh == 0)
                {
                    int j = this.napOpt[i];
                    int nevMatOraNr = this.nevMiattElhDel[j];
                    if (nevMatOraNr >= 0)
                    {
                        COra kivOra = COra.OraGet(nevMatOraNr);
                        this.kivTan.ElhDel(kivOra.oraNr);
                    }
                }
            }

            // suly goes up by one per placement and is stored through SulyBeir. GepVez then reads
            // the raised value for its 600 check.
            this.suly++;
            this.kivTan.SulyBeir(this.suly);
            
            // The third pass places each row-0 ora with elh 0 at its chosen start row and day,
            // after the frees and clash removals above.
            for (i = 0; i < this.oraDb; i++)
            {
                COra kivOra = this.kivTan.matOra[0, i];
                if (kivOra.elh == 0)
                {
                    int j = this.napOpt[i];
                    int y = this.kezdOpt[i, j];
                    CPnt k = new CPnt(y, j);
                    this.kivTan.ElhElh(i, k);
                }
            }
        }

        public void NapFelhFeltolt()
        {
            if (this.tanId < 0) return;

            // Every day starts as usable, with no penalty and no clash id. Fixed ora days and name
            // clashes then turn days off.
            int i = 0;
            for (; i < CAkt.napDb; i++)
            {
                this.napFelh[i] = true;
                this.nevMiattSuly[i] = 0;
                this.nevMiattElhDel[i] = -1;
            }

            // Ha van fix óra, akkor arra a napra nem lesz optimalizáció
            for (int g = 0; g < this.oraDb; g++)
            {
                COra kivOra = this.kivTan.matOra[0, g];
                // The fixed ora's day is read from pnt.x. Days handled this way get no penalty and
                // no clash id.
                if (kivOra.elh == -2) this.napFelh[kivOra.pnt.x] = false;
            }

            // Without CAkt.ruFigyelNev only the fixed-ora days are blocked.
            if (!CAkt.ruFigyelNev) return;
            int elemDb = this.elemDb;

            for (int n = 0; n < elemDb; n++)
            {
                COra kivOra = this.kivTan.matOra[n, 0];
                string kivCs = string.Copy(kivOra.cs);
                string kivTa = string.Copy(kivOra.ta);
                // ta values are compared on their first 4 characters only, so "ABCDE" and "ABCDX"
                // count as the same.
                if (kivTa.Length > 4) kivTa = kivTa.Substring(0, 4);
                int kivSuly = kivOra.suly;

                CNev kivNev = CNev.NevGet(CEnum.tip.cs, kivCs);

                for (i = 0; i < CAkt.napDb; i++)
                {
                    if (!this.napFelh[i]) continue;

                    int szamlalo = 0;
                    // For each usable day, the rows 0 through kivTan.minAtlag (inclusive) of the
                    // element's cs name are scanned for placed items.
                    while (szamlalo <= this.kivTan.minAtlag)
                    {
                        int tanId = kivNev.dralariaTanId[szamlalo, i];
                        if (tanId >= 0)
                        {
                            CTan figyelTan = CTan.TanGet(tanId);
                            int figyelElemDb = figyelTan.elemDb;
                            bool talalt = false;

                            // There are four match modes. If both sides have one element, that
                            // single pair is compared. If only the other item has one, its ta is
                            // tested against every row of ours. If only ours has one, it is tested
                            // against every row of theirs. If both have several, rows are compared
                            // index by index up to the shorter count, so rows [A,B] and [B,A] do
                            // not match.
                            if (elemDb == 1 && figyelElemDb == 1)
                            {
                                COra figyelOra = figyelTan.matOra[0, 0];
                                string figyelTa1 = string.Copy(figyelOra.ta);
                                if (figyelTa1.Length > 4) figyelTa1 = figyelTa1.Substring(0, 4);
                                talalt = kivTa.Equals(figyelTa1);
                            }
                            else if (figyelElemDb == 1)
                            {
                                COra figyelOra = figyelTan.matOra[0, 0];
                                string figyelTa1 = string.Copy(figyelOra.ta);
                                if (figyelTa1.Length > 4) figyelTa1 = figyelTa1.Substring(0, 4);

                                for (int m = 0; m < elemDb; m++)
                                {
                                    COra tan2Ora = this.kivTan.matOra[m, 0];
                                    string tan2Ta1 = string.Copy(tan2Ora.ta);
                                    if (tan2Ta1.Length > 4) tan2Ta1 = tan2Ta1.Substring(0, 4);
                                    if (figyelTa1.Equals(tan2Ta1))
                                    {
                                        talalt = true;
                                        break;
                                    }
                                }
                            }
                            else if (elemDb == 1)
                            {
                                for (int m = 0; m < figyelElemDb; m++)
                                {
                                    COra figyelOra = figyelTan.matOra[m, 0];
                                    string figyelTa = string.Copy(figyelOra.ta);
                                    if (figyelTa.Length > 4) figyelTa = figyelTa.Substring(0, 4);

                                    if (kivTa.Equals(figyelTa))
                                    {
                                        talalt = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                int minDb = Math.Min(elemDb, figyelElemDb);
                                for (int m = 0; m < minDb; m++)
                                {
                                    COra ora1 = this.kivTan.matOra[m, 0];
                                    string ta1 = string.Copy(ora1.ta);
                                    if (ta1.Length > 4) ta1 = ta1.Substring(0, 4);

                                    COra ora2 = figyelTan.matOra[m, 0];
                                    string ta2 = string.Copy(ora2.ta);
                                    if (ta2.Length > 4) ta2 = ta2.Substring(0, 4);

                                    if (ta1.Equals(ta2))
                                    {
                                        talalt = true;
                                        break;
                                    }
                                }
                            }

                            // The first match turns the day off and records this element's suly
                            // and the other id. The day is then skipped for later elements, so the
                            // first element to clash is the one that decides.
                            if (talalt)
                            {
                                this.napFelh[i] = false;
                                this.nevMiattSuly[i] = kivSuly;
                                this.nevMiattElhDel[i] = tanId;
                                break;
                            }
                        }

                        szamlalo++;
                    }
                }
            }
        }

        // Az mm-ek alaphelyzetbe állítása
        public void MMInit()
        {
            // Clears every cell of both tables, including rows the later steps never reach. mm
            // becomes 0 and mmHe becomes empty strings.
            int qXDb = this.mm.GetLength(0);
            int qZDb = this.mm.GetLength(1);
            int qYDb = this.mm.GetLength(2);

            for (int i = 0; i < qXDb; i++)
            {
                for (int j = 0; j < qZDb; j++)
                {
                    for (int k = 0; k < qYDb; k++)
                    {
                        this.mm[i, j, k] = 0;
                        for (int m = 0; m < this.elemDb; m++) this.mmHe[i, j, k, m] = "";
                    }
                }
            }
        }

        public void MMKerFeltolt()
        {
            if (this.tanId < 0) return;
            
            // Start rows run from CAkt.kezdoOra to kivTan.minAtlag - ora + 1, so a block of ora
            // rows ends no later than the minAtlag row.
            int szakasz = CAkt.kezdoOra;
            int lezaras = this.kivTan.minAtlag;
            // Starts at 3 and only grows, in ker cases 4 and 5, to the largest ora seen. The
            // larger value stays in effect for all later element rows and ora in this call.
            int ervMaxOraDbUtan = 3;

            for (int elemNr = 0; elemNr < this.elemDb; elemNr++)
            {
                int oraszam = 0;
                while (oraszam < this.oraDb)
                {
                    COra kivOra = this.kivTan.matOra[elemNr, oraszam];
                    int ker = kivOra.ker;
                    int ora = kivOra.ora;
                    string kivNev = kivOra.cs;

                    CNev nev = CNev.NevGet(CEnum.tip.cs, kivNev);
                    // valoszinuInc is 1 when the cs name's marad is 0. It moves the ker 2 and 3
                    // limits one row later.
                    int valoszinuInc = (nev.marad == 0) ? 1 : 0;

                    // ker 0 sets no start-row limit.
                    if (ker == 0)
                    {
                        oraszam++;
                        continue;
                    }

                    for (int nap = 0; nap < CAkt.napDb; nap++)
                    {
                        for (int start = szakasz; start <= (lezaras - ora + 1); start++)
                        {
                            // Every ker rule writes -4 (excluded) over the whole start range. ker
                            // 1 leaves only the first start. ker 2 leaves only starts at or after
                            // lezaras + inc - ora. ker 3 leaves the first or late starts. ker 4
                            // leaves starts before szakasz plus the limit. ker 5 leaves starts
                            // above lezaras minus the limit. ker 6 drops the first start and any
                            // start past lezaras - ora.
                            switch (ker)
                            {
                                case 1:
                                    if (start > szakasz) this.mm[start, nap, oraszam] = -4;
                                    break;
                                case 2:
                                    // Example: szakasz 1, lezaras 7, ora 2, inc 0. Starts run
                                    // 1..6, and those below 5 are marked, so only 5 and 6 stay
                                    // open.
                                    if (start < (lezaras + valoszinuInc - ora)) this.mm[start, nap, oraszam] = -4;
                                    break;
                                case 3:
                                    if (start > szakasz && start < (lezaras + valoszinuInc - ora)) this.mm[start, nap, oraszam] = -4;
                                    break;
                                case 4:
                                    if (ora > ervMaxOraDbUtan) ervMaxOraDbUtan = ora;
                                    if (start >= szakasz + ervMaxOraDbUtan) this.mm[start, nap, oraszam] = -4;
                                    break;
                                case 5:
                                    if (ora > ervMaxOraDbUtan) ervMaxOraDbUtan = ora;
                                    if (start <= lezaras - ervMaxOraDbUtan) this.mm[start, nap, oraszam] = -4;
                                    break;
                                case 6:
                                    // With szakasz 1, lezaras 7 and ora 2, starts 1 and 6 are
                                    // marked and starts 2..5 stay open.
                                    if (start == szakasz || start > lezaras - ora) this.mm[start, nap, oraszam] = -4;
                                    break;
                            }
                        }
                    }

                    oraszam++;
                }
            }
        }

        public void MMFeltolt()
        {
            if (this.tanId < 0) return;
            // A per-row, per-day count used by the ruFigyelCsDb capacity test. It is sized for 17
            // rows and 12 days.
            int[,] fsNapsulyok = new int[17, 12];
            int szakasz = 0;
            // Here the rows run over the full range from 0 to cMax.Ora, not the kezdoOra..minAtlag
            // range used by MMKerFeltolt.
            int lezaras = (int)cMax.Ora;

            string[] csNevek = CNev.NevSorted(CEnum.tip.cs);
            ArrayList csHasznalatok = new ArrayList();

            // For each row and day, this sums okDb over the distinct placed items that appear
            // under any cs name and have an element with our ok and okt 1. Each element row's pass
            // overwrites the table, so the values left are those for the last element row's ok.
            if (CAkt.ruFigyelCsDb)
            {
                for (int sor = 0; sor < lezaras + 1; sor++)
                {
                    for (int nap = 0; nap < 12; nap++) fsNapsulyok[sor, nap] = 0;
                }

                for (int elemNr = 0; elemNr < this.elemDb; elemNr++)
                {
                    string kivOk = string.Copy(this.kivTan.matOra[elemNr, 0].ok);
                    for (int nap = 0; nap < CAkt.napDb; nap++)
                    {
                        for (int sor = szakasz; sor < lezaras + 1; sor++)
                        {
                            int oraOsszSuly = 0;
                            csHasznalatok.Clear();

                            for (int n = 0; n < csNevek.Length; n++)
                            {
                                CNev nev = CNev.NevGet(CEnum.tip.cs, csNevek[n]);
                                int csTanId = nev.dralariaTanId[sor, nap];
                                int csOraNr = nev.dralariaOraNr[sor, nap];
                                if (csTanId < 0) continue;
                                CTan csTan = CTan.TanGet(csTanId);
                                for (int i = 0; i < csTan.elemDb; i++)
                                {
                                    string csOk = csTan.matOra[i, 0].ok;
                                    int okt = csTan.matOra[i, csOraNr].okt;
                                    if (okt != 1 || !csOk.Equals(kivOk)) continue;
                                    bool okElhm = true;
                                    // csHasznalatok holds ids already counted for this cell. An
                                    // item seen under several cs names is therefore added only
                                    // once.
                                    for (int j = 0; j < csHasznalatok.Count; j++)
                                    {
                                        if (csTanId == (int)csHasznalatok[j])
                                        {
                                            okElhm = false; // Azaz megtalálta az azonos azonosítójút, akkor arra többet nem kell figyelni
                                            break;
                                        }
                                    }
                                    if (okElhm)
                                    {
                                        oraOsszSuly = oraOsszSuly + csTan.okDb;
                                        csHasznalatok.Add(csTanId);
                                    }
                                }
                            }

                            fsNapsulyok[sor, nap] = oraOsszSuly;
                        }
                    }
                }
            }

            // The main cost pass runs per element row, ora, day and start row, and reads each
            // element row's ok, ta and cs names.
            for (int i = 0; i < this.elemDb; i++)
            {
                COra kivOra = this.kivTan.matOra[i, 0];
                string ok = string.Copy(kivOra.ok);
                string ta = string.Copy(kivOra.ta);
                string cs = string.Copy(kivOra.cs);
                CNev nevOk = CNev.NevGet(CEnum.tip.ok, ok);
                CNev nevTa = CNev.NevGet(CEnum.tip.ta, ta);
                CNev nevCs = CNev.NevGet(CEnum.tip.cs, cs);

                for (int n = 0; n < this.oraDb; n++)
                {
                    COra elmOra = this.kivTan.matOra[i, n];
                    int ora = elmOra.ora;
                    int okt = elmOra.okt;
                    string ht = string.Copy(elmOra.ht);
                    string he = string.Copy(elmOra.he);
                    for (int nap = 0; nap < CAkt.napDb; nap++)
                    {
                        for (int sor = szakasz; sor <= (lezaras - ora + 1); sor++)
                        {
                            // Cells already marked by MMKerFeltolt, or by an earlier element row,
                            // are skipped. mm is indexed by ora only, so one element row's mark
                            // holds for all of them.
                            if (this.mm[sor, nap, n] == -4 ||
                                this.mm[sor, nap, n] == -2 ||
                                this.mm[sor, nap, n] == -3 ||
                                this.mm[sor, nap, n] == -6)
                                continue;

                            int osszsulyakMin = 0;
                            bool kizart = false;

                            // Every row covered by the block, from sor to sor + ora - 1, is
                            // checked. The first exclusion found marks the cell and ends the
                            // check.
                            for (int oraSor = sor; oraSor < (sor + ora); oraSor++)
                            {
                                // Example: dralariaSta 5, okDb 3, fsNapsulyok 3 and csDbMax 5
                                // gives 5, which is not above 5, so the cell stays allowed.
                                if (CAkt.ruFigyelCsDb)
                                    if (CAkt.dralariaSta[oraSor, nap] + this.okDb - fsNapsulyok[oraSor, nap] >
                                        CAkt.csDbMax)
                                    {
                                        this.mm[sor, nap, n] = -4;
                                        kizart = true;
                                        break;
                                    }

                                // The ok name is checked only when this ora's okt is 1. A tilt
                                // entry marks -4, a fixed placement marks -2, and any other
                                // placement adds its dralariaSuly.
                                if (okt == 1)
                                {
                                    if (nevOk.dralariaTilt[oraSor, nap] >= 0)
                                    {
                                        this.mm[sor, nap, n] = -4;
                                        kizart = true;
                                        break;
                                    }

                                    if (nevOk.dralariaTanId[oraSor, nap] >= 0)
                                    {
                                        if (nevOk.dralariaFix[oraSor, nap])
                                        {
                                            this.mm[sor, nap, n] = -2;
                                            kizart = true;
                                            break;
                                        }

                                        osszsulyakMin += nevOk.dralariaSuly[oraSor, nap];
                                    }
                                }

                                if (nevTa.dralariaTilt[oraSor, nap] >= 0)
                                {
                                    this.mm[sor, nap, n] = -4;
                                    kizart = true;
                                    break;
                                }

                                if (nevCs.dralariaTilt[oraSor, nap] >= 0)
                                {
                                    this.mm[sor, nap, n] = -4;
                                    kizart = true;
                                    break;
                                }

                                // A dralariaPer value of -6 marks the cell -6, while -5 only adds
                                // the cs name's perSuly to the cost.
                                if (nevCs.dralariaPer[oraSor, nap] == -6)
                                {
                                    this.mm[sor, nap, n] = -6;
                                    kizart = true;
                                    break;
                                }

                                if (nevCs.dralariaPer[oraSor, nap] == -5) osszsulyakMin += nevCs.perSuly;

                                if (nevCs.dralariaTanId[oraSor, nap] >= 0)
                                {
                                    if (nevCs.dralariaFix[oraSor, nap])
                                    {
                                        this.mm[sor, nap, n] = -2;
                                        kizart = true;
                                        break;
                                    }

                                    osszsulyakMin += nevCs.dralariaSuly[oraSor, nap];
                                }

                                // An ora with no ht but a set he is checked against that he name
                                // directly. mmHe is filled only when that he already holds a
                                // non-fixed placement in a covered row.
                                if (ht.Equals("") && !he.Equals(""))
                                {
                                    CNev nevKap = CNev.NevGet(CEnum.tip.he, he);
                                    if (nevKap.dralariaTilt[oraSor, nap] >= 0)
                                    {
                                        this.mm[sor, nap, n] = -4;
                                        kizart = true;
                                        break;
                                    }

                                    if (nevKap.dralariaTanId[oraSor, nap] >= 0)
                                    {
                                        if (nevKap.dralariaFix[oraSor, nap])
                                        {
                                            this.mm[sor, nap, n] = -2;
                                            kizart = true;
                                            break;
                                        }
                                        osszsulyakMin += nevKap.dralariaSuly[oraSor, nap];
                                        this.mmHe[sor, nap, n, i] = string.Copy(he);
                                    }
                                }
                            }

                            if (kizart) continue;

                            // With a ht set, CKap.KapGet lists the candidate he names. Names
                            // already chosen by earlier element rows for the same cell are
                            // skipped, and so are names with a tilt entry or a fixed placement in
                            // the block. The lowest total weight wins, and on a tie the first one
                            // listed wins.
                            if (!ht.Equals(""))
                            {
                                string kivHe = "";
                                string tmpHe;
                                int heSulyMin = 32000;

                                string[] kapStrings = CKap.KapGet(CEnum.tip.ht, ht);
                                for (int j = 0; j < kapStrings.Length; j++)
                                {
                                    tmpHe = kapStrings[j];

                                    bool bHeNem = true;
                                    for (int k = 0; k < i; k++)
                                    {
                                        if (this.mmHe[sor, nap, n, k].Equals(tmpHe))
                                        {
                                            bHeNem = false;
                                            break; // Azaz talált
                                        }
                                    }

                                    if (!bHeNem) continue;
                                    int hetSulyok = 0;
                                    bool tiltott = false;
                                    CNev nevKap = CNev.NevGet(CEnum.tip.he, tmpHe);

                                    for (int oraSor = sor; oraSor < sor + ora; oraSor++)
                                    {
                                        if (nevKap.dralariaTilt[oraSor, nap] >= 0)
                                        {
                                            tiltott = true;
                                            break;
                                        }
                                        if (nevKap.dralariaTanId[oraSor, nap] >= 0)
                                        {
                                            if (nevKap.dralariaFix[oraSor, nap])
                                            {
                                                tiltott = true;
                                                break;
                                            }
                                            hetSulyok += nevKap.dralariaSuly[oraSor, nap];
                                        }
                                    }

                                    if (tiltott) continue;

                                    if (hetSulyok < heSulyMin)
                                    {
                                        heSulyMin = hetSulyok;
                                        kivHe = string.Copy(tmpHe);
                                    }
                                }

                                // When no candidate is left, the cell becomes -4 and its mmHe
                                // entry is cleared.
                                if (!kivHe.Equals(""))
                                {
                                    osszsulyakMin = osszsulyakMin + heSulyMin;
                                    this.mmHe[sor, nap, n, i] = string.Copy(kivHe);
                                }
                                else // nem volt találat
                                {
                                    this.mm[sor, nap, n] = -4;
                                    this.mmHe[sor, nap, n, i] = "";
                                    continue;
                                }
                            }

                            // The cost adds to what earlier element rows left in the cell, so
                            // costs add up over element rows. The 32000 cap applies only when this
                            // row's own sum reaches 32000.
                            if (osszsulyakMin < 32000)
                                this.mm[sor, nap, n] += osszsulyakMin;
                            else
                                this.mm[sor, nap, n] = 32000;
                        }
                    }
                }
            }
        }

        public void NapiSulyMinMegh()
        {
            if (this.tanId < 0) return;

            for (int n = 0; n < this.oraDb; n++)
            {
                // The block length is taken from element row 0's ora.
                COra kivOra = this.kivTan.matOra[0, n];
                int kivOra1 = kivOra.ora;

                for (int nap = 0; nap < CAkt.napDb; nap++)
                {
                    // 32000 and -1 are sentinels. Only mm values from 0 up to 31999 are taken, and
                    // the strict < keeps the earliest row on a tie. For example, rows 2..4 holding
                    // 7, -4, 7 give sulyOpt 7 and kezdOpt 2.
                    int suly = 32000;
                    this.sulyOpt[n, nap] = -1;
                    this.kezdOpt[n, nap] = -1;

                    for (int sor = CAkt.kezdoOra; sor <= (int)cMax.Ora - kivOra1 + 1; sor++)
                    {
                        if (this.mm[sor, nap, n] >= 0 && this.mm[sor, nap, n] < suly) // kiszedi a legkisebbet
                        {
                            suly = this.mm[sor, nap, n];
                            this.sulyOpt[n, nap] = suly;
                            this.kezdOpt[n, nap] = sor;
                        }
                    }

                    // The name-clash penalty is added only to days where some start row fitted.
                    if (!CAkt.ruFigyelNev) continue;
                    if (this.sulyOpt[n, nap] >= 0)
                    {
                        this.sulyOpt[n, nap] += this.nevMiattSuly[nap];
                    }
                }
            }
        }

        // Kikeresi a napkombinációk közül a legjobbat. Ha nem talál, akkor false-szal tér vissza.
        public bool NapokOptKiv()
        {
            int j = 0;

            // napOpt is reset on each call, because ElhOptMegh may call this once per rule level
            // using the same sulyOpt.
            for (; j < oraDb; j++) napOpt[j] = -1;

            // Days with napFelh false are made unusable for every ora by setting sulyOpt to -1,
            // which NapKombKiv skips.
            for (j = 0; j < CAkt.napDb; j++)
            {
                if (this.napFelh[j]) continue;
                for (int i = 0; i < oraDb; i++) sulyOpt[i, j] = -1;
            }

            // The best total is passed by reference into the search. Any total below 32000 means a
            // layout was found and napOpt holds it.
            int SULYMAX_FOR_NAPOPT = 32000;

            this.NapKombKiv(0, ref SULYMAX_FOR_NAPOPT);

            if (SULYMAX_FOR_NAPOPT < 32000) return true;
            return false;
        }

        // Az idx-edik óra napjainak próbálgatása. true, ha elég jó kombinációt talált és le lehet állni.
        private bool NapKombKiv(int idx, ref int sulyMin)
        {
            // A depth-first search that gives ora idx a day, using the same day for no two ora. It
            // then either scores the full set or goes on to idx + 1.
            for (int nap = 0; nap < CAkt.napDb; nap++)
            {
                bool foglalt = false;
                // A day already given to an earlier ora is taken. A fixed ora stored -1, which
                // never blocks a day.
                for (int index = 0; index < idx; index++)
                {
                    if (nap == this.napK[index])
                    {
                        foglalt = true;
                        break;
                    }
                }

                if (foglalt) continue;

                // A fixed ora keeps no day and adds 0 to the total. Otherwise a day with sulyOpt
                // below 0 cannot be used.
                if (this.oraFix[idx])
                {
                    this.napK[idx] = -1;
                    this.sulyK[idx] = 0;
                }
                else
                {
                    if (this.sulyOpt[idx, nap] < 0) continue;
                    this.napK[idx] = nap;
                    this.sulyK[idx] = this.sulyOpt[idx, nap];
                }

                // At the last ora the full set is checked. For 2 to 8 ora it must also pass Tovabb
                // at the current CAkt.ruOptSzint level.
                if (this.oraDb == idx + 1)
                {
                    if (this.oraDb >= 2 && this.oraDb <= 8 && !Tovabb()) continue;

                    int suly = 0;
                    for (int index = 0; index <= idx; index++) suly += this.sulyK[index];

                    // A strictly lower total replaces napOpt, so on a tie the combination found
                    // first is kept.
                    if (suly < sulyMin)
                    {
                        sulyMin = suly;
                        for (int index = 0; index <= idx; index++) this.napOpt[index] = this.napK[index];

                        // The search stops early once the total is low enough for the ora count:
                        // exactly 0 for up to 4 ora, below 50 for 5 to 7, below 150 for more. For
                        // example, 6 ora with total 42 stop here.
                        if (this.oraDb <= 4)
                        {
                            if (sulyMin == 0) return true;
                        }
                        else if (this.oraDb <= 7)
                        {
                            if (sulyMin < 50) return true;
                        }
                        else
                        {
                            if (sulyMin < 150) return true;
                        }
                    }
                }
                else if (idx < 10)
                {
                    if (this.NapKombKiv(idx + 1, ref sulyMin)) return true;
                }
            }

            return false;
        }

        // Az órák napjainak elhelyezkedésére vonatkozó feltételek vizsgálata
        public bool Tovabb()
        {
            // Checks the spacing of the days in napK for the current rule level, returning false
            // to reject a combination. Any ora count or level without a case here accepts.
            switch (CAkt.napDb)
            {
                case 5:
                case 6:
                    switch (this.oraDb)
                    {
                        case 2:
                            if (CAkt.ruOptSzint != 1) break;
                            // Egymás utáni napok nem megengedettek
                            if (Math.Abs(this.napK[1] - this.napK[0]) < 2) return false;
                            break;
                        case 3:
                            if (CAkt.ruOptSzint != 1) break;
                            // Three ora need a span of at least 3 days, so 0, 1, 3 passes and 0,
                            // 1, 2 is rejected.
                            int minN = Math.Min(this.napK[0], this.napK[1]);
                            minN = Math.Min(minN, this.napK[2]);
                            int maxN = Math.Max(this.napK[0], this.napK[1]);
                            maxN = Math.Max(maxN, this.napK[2]);
                            if (maxN - minN < 3) return false;
                            break;
                    }

                    break;
                case 10:
                case 11:
                case 12:

                    // For the two-week modes, HetDb counts how many chosen days fall in each week
                    // and where they start and end.
                    Het kivHet = HetDb();

                    switch (this.oraDb)
                    {
                        case 2:
                            switch (CAkt.ruOptSzint)
                            {
                                // Level 1 needs one ora per week, with the second-week day more
                                // than one after the first-week day. Days 3 and 5 pass, days 4 and
                                // 5 do not. Level 11 only needs one per week. Level 2 needs two
                                // days in the same week to be at least 2 apart.
                                case 1:
                                    if (kivHet.db1 != 1)
                                    {
                                        return false;
                                    }

                                    if ((kivHet.min2 - kivHet.max1) <= 1)
                                    {
                                        return false;
                                    }
                                    break;
                                case 11:
                                    if (kivHet.db1 != 1)
                                    {
                                        return false;
                                    }
                                    break;
                                case 2:
                                    if (kivHet.db1 == 2)
                                    {
                                        if ((kivHet.max1 - kivHet.min1) <= 1)
                                        {
                                            return false;
                                        }
                                    }

                                    if (kivHet.db2 == 2)
                                    {
                                        if ((kivHet.max2 - kivHet.min2) <= 1)
                                        {
                                            return false;
                                        }
                                    }

                                    break;
                            }

                            break;
                        case 3:
                            switch (CAkt.ruOptSzint)
                            {
                                // Level 1 needs both weeks used, and any two ora sharing a week
                                // must be at least 2 days apart. Level 11 only needs both weeks
                                // used.
                                case 1:
                                    if ((kivHet.db1 == 0) || (kivHet.db2 == 0))
                                        return false;

                                    if (kivHet.db1 == 2)
                                        if ((kivHet.max1 - kivHet.min1) <= 1) return false;
                                    if (kivHet.db2 == 2)
                                        if ((kivHet.max2 - kivHet.min2) <= 1) return false;
                                    break;
                                case 11:
                                    if ((kivHet.db1 == 0) || (kivHet.db2 == 0))
                                        return false;
                                    break;
                                case 2:
                                    // Three ora in one week need a span above 2. Days 0, 2, 4
                                    // pass, days 0, 1, 2 fail.
                                    if (kivHet.db1 == 3)
                                        if ((kivHet.max1 - kivHet.min1) <= 2) return false;
                                    if (kivHet.db2 == 3)
                                        if ((kivHet.max2 - kivHet.min2) <= 2) return false;
                                    break;
                            }

                            break;
                        case 4:
                            switch (CAkt.ruOptSzint)
                            {
                                // Level 1 needs a 2 + 2 split with each pair at least 2 apart.
                                // Level 11 only needs the 2 + 2 split.
                                case 1:
                                    if (kivHet.db1 != 2) return false;
                                    if ((kivHet.max1 - kivHet.min1) <= 1) return false;
                                    if ((kivHet.max2 - kivHet.min2) <= 1) return false;
                                    break;
                                case 11:
                                    if (kivHet.db1 != 2) return false;
                                    break;
                                case 2:
                                    if (kivHet.db1 == 3)
                                        if ((kivHet.max1 - kivHet.min1) <= 2) return false;
                                    if (kivHet.db2 == 3)
                                        if ((kivHet.max2 - kivHet.min2) <= 2) return false;
                                    break;
                            }

                            break;
                        case 5:
                            switch (CAkt.ruOptSzint)
                            {
                                // Level 1 allows only a 3 + 2 or 2 + 3 split. The three-day week
                                // needs a span above 2 and the pair a gap above 1. Level 11 keeps
                                // only the split rule, and level 2 only needs both weeks used.
                                case 1:
                                    if ((kivHet.db1 < 2) || (kivHet.db2 < 2))
                                        return false;
                                    if (kivHet.db1 == 3)
                                    {
                                        if ((kivHet.max1 - kivHet.min1) <= 2) return false;
                                        if ((kivHet.max2 - kivHet.min2) <= 1) return false;
                                    }
                                    else if (kivHet.db2 == 3)
                                    {
                                        if ((kivHet.max1 - kivHet.min1) <= 1) return false;
                                        if ((kivHet.max2 - kivHet.min2) <= 2) return false;
                                    }

                                    break;
                                case 11:
                                    if ((kivHet.db1 < 2) || (kivHet.db2 < 2))
                                        return false;
                                    break;
                                case 2:
                                    if ((kivHet.db1 == 0) || (kivHet.db2 == 0))
                                        return false;
                                    break;
                            }

                            break;
                        case 6:
                            switch (CAkt.ruOptSzint)
                            {
                                // Level 1 needs a 3 + 3 split with each span above 2. Level 11
                                // only needs 3 in the first week. Level 2 needs at least 3 days in
                                // the first week and at least 2 in the second.
                                case 1:
                                    if (kivHet.db1 != 3) return false;
                                    if ((kivHet.max1 - kivHet.min1) <= 2) return false;
                                    if ((kivHet.max2 - kivHet.min2) <= 2) return false;
                                    break;
                                case 11:
                                    if (kivHet.db1 != 3) return false;
                                    break;
                                case 2:
                                    if (kivHet.db1 <= 2)
                                    {
                                        return false;
                                    }

                                    if (kivHet.db2 < 2)
                                    {
                                        return false;
                                    }

                                    break;
                            }

                            break;
                        case 7:
                            switch (CAkt.ruOptSzint)
                            {
                                // Seven ora need at least 3 per week, so a 4 + 3 or 3 + 4 split.
                                // At level 1, a first week holding 3 must also span more than 2.
                                case 1:
                                    if (kivHet.db1 < 3) return false;
                                    if (kivHet.db2 < 3) return false;
                                    if (kivHet.db1 == 3)
                                    {
                                        if ((kivHet.max1 - kivHet.min1) <= 2) return false;
                                        if (kivHet.db2 == 3)
                                            if ((kivHet.max2 - kivHet.min2) <= 2) return false;
                                    }

                                    break;
                                case 11:
                                    if (kivHet.db1 < 3) return false;
                                    if (kivHet.db2 < 3) return false;
                                    break;
                            }

                            break;
                        case 8:
                            switch (CAkt.ruOptSzint)
                            {
                                // Eight ora at level 1 or 11 must split 4 + 4.
                                case 1:
                                case 11:
                                    if (kivHet.db1 < 4) return false;
                                    if (kivHet.db2 < 4) return false;
                                    break;
                            }

                            break;
                    }

                    break;
            }

            return true;
        }

        // Megadja, hogy a próbált napok hogyan oszlanak meg a két hét között.
        private Het HetDb()
        {
            // Days below hetSplit count as week one and the rest as week two. The split is 5 when
            // napDb is above 6, otherwise napDb, which puts every day in week one.
            int hetSplit = 0;
            int kivOraDb1 = 0;
            // Sentinels stay in place for an empty week. With napDb 10 and no second-week day,
            // min2 stays 11 and max2 stays -1.
            int min1 = CAkt.napDb + 1;
            int max1 = -1;
            int kivOraDb2 = 0;
            int min2 = CAkt.napDb + 1;
            int max2 = -1;

            if (CAkt.napDb <= 6) hetSplit = CAkt.napDb;
            else hetSplit = 5;

            // Example with napDb 10 and days 1, 3, 6: db1 2 with min1 1 and max1 3, db2 1 with
            // min2 and max2 both 6.
            for (int index = 0; index < this.oraDb; index++)
            {
                int kivNap = napK[index];
                if (kivNap < hetSplit)
                {
                    kivOraDb1++;
                    if (min1 > kivNap) min1 = kivNap;
                    if (max1 < kivNap) max1 = kivNap;
                }
                else
                {
                    kivOraDb2++;
                    if (min2 > kivNap) min2 = kivNap;
                    if (max2 < kivNap) max2 = kivNap;
                }
            }

            Het kivOra12split = new Het();
            kivOra12split.db1 = kivOraDb1;
            kivOra12split.min1 = min1;
            kivOra12split.max1 = max1;
            kivOra12split.db2 = kivOraDb2;
            kivOra12split.min2 = min2;
            kivOra12split.max2 = max2;

            return kivOra12split;
        }
    }
}
