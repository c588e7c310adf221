/*
 * Runs the automatic placement and checks its result against the timetable's rules. It then calls
 * CGep members directly for two more checks: that a blocked cell survives matrix filling, and how
 * the spacing between a lesson's days is judged.
 */
using System.Linq;
using Xunit;
using torvaDex;

public class GepTests
{
    [Fact]
    public void GepiElhelyezesMindenOratElhelyezUtkozesNelkul()
    {
        Ui.Uj();
        Ui.Valasz("OK");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            // Each digit of an hour string is one block, so 211 means three blocks, which must
            // land on three different days.
            Ui.Tan(f, "Kovacs", "Matek", "9A", "211");
            Ui.Tan(f, "Nagy", "Tori", "9A", "11");
            Ui.Tan(f, "Kovacs", "Tori", "9B", "21");
            Ui.Tan(f, "Nagy", "Matek", "9B", "1111");
            Ui.Gomb(f, "chkGepNev");
            Ui.Gomb(f, "butGepFuttat");
            Assert.StartsWith("Eltelt futásidő: ", f.txtNaplo.Text);
        });
        Assert.Equal(new[] { "Figyelem!: Végre vége!!!" }, Ui.Dialogusok);
        var orak = COra.collOra.Cast<COra>().ToList();
        Assert.All(orak, o => Assert.Equal(1, o.elh));
        // Expands each placed block into one entry per hour row it covers on its day.
        var cellak = orak.SelectMany(o => Enumerable.Range(o.pnt.y, o.ora).Select(y => new { o, y }));
        // No teacher and no class may have two blocks in the same hour of the same day. No lesson
        // may use the same day twice.
        Assert.All(cellak.GroupBy(c => (c.o.ok, c.y, c.o.pnt.x)), g => Assert.Single(g));
        Assert.All(cellak.GroupBy(c => (c.o.cs, c.y, c.o.pnt.x)), g => Assert.Single(g));
        Assert.All(orak.GroupBy(o => (o.tanId, o.pnt.x)), g => Assert.Single(g));
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void CsoportSzabalyaAltalTiltottCellaTiltottMarad()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            CsatTests.Csatolt(f);
            // 9A blocks cell (3, 1) with -6, and 9B uses -5 with a higher weight. The band from
            // Csatolt covers both classes, and the filled matrix must keep -6 for lesson 0.
            CNev.NevGet(2, "9A").dralariaPer[3, 1] = -6;
            CNev b = CNev.NevGet(2, "9B");
            b.dralariaPer[3, 1] = -5;
            b.perSuly = 10;
            CGep g = new CGep(0);
            // The three fill calls run in this order, each after the one before it.
            g.MMInit();
            g.MMKerFeltolt();
            g.MMFeltolt();
            Assert.Equal(-6, g.mm[3, 1, 0]);
        });
    }

    [Fact]
    public void NapokTavolsagaOtEsTizNapnal()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "11");
            Ui.Tan(f, "Nagy", "Tori", "9B", "111");
            CGep ketOra = new CGep(0), haromOra = new CGep(1);
            // Sets the spacing level in shared state and the day list on the instance, then asks
            // Tovabb whether the placement may go on.
            bool Tovabb(CGep g, int szint, params int[] napok) { CAkt.ruOptSzint = szint; g.napK = napok; return g.Tovabb(); }
            // With five days at level 1, blocks on neighbouring days are refused and a one-day gap
            // passes. Level 2 accepts neighbouring days.
            Assert.False(Tovabb(ketOra, 1, 1, 2));
            Assert.True(Tovabb(ketOra, 1, 1, 3));
            Assert.True(Tovabb(ketOra, 2, 1, 2));
            Assert.False(Tovabb(haromOra, 1, 0, 1, 2));
            Assert.True(Tovabb(haromOra, 1, 0, 2, 4));

            // With ten days at level 1, days 4 and 5 are refused, and so are days 1 and 3. At
            // level 11, days 4 and 5 pass.
            CAkt.napDb = 10;
            Assert.True(Tovabb(ketOra, 1, 2, 5));
            Assert.False(Tovabb(ketOra, 1, 4, 5));
            Assert.False(Tovabb(ketOra, 1, 1, 3));
            Assert.True(Tovabb(ketOra, 11, 4, 5));
            Assert.False(Tovabb(haromOra, 1, 0, 1, 7));
            Assert.True(Tovabb(haromOra, 1, 0, 2, 7));
            Assert.False(Tovabb(haromOra, 11, 0, 2, 4));
            // napDb is static, so it is set back to 5 for the tests that follow.
            CAkt.napDb = 5;
        });
    }
}
