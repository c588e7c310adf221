/*
 * Places lessons on the timetable and checks the hour grid, the week views, the log and the block
 * list. The cases cover hours that are fixed, released, rotated through options or refused.
 * Ui.Katt on dgvRNev takes a grid column, where column 1 is the first day, while Ui.Cella takes
 * the day index. So Katt(…, 3, 2) and Cella(…, 3, 1) name the same cell.
 */
using System.Linq;
using Xunit;
using torvaDex;

public class ElhTests
{
    /// <summary>
    /// Reads cell i of the first row of dgvOra, the hour list of the selected lesson.
    /// </summary>
    static string Oszlop(FormVez f, int i) { return Ui.Sorok(f.dgvOra)[0][i]; }

    [Fact]
    public void ElhelyezesRogzitesFeloldas()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "2");
            // The two-hour lesson fills rows 2 and 3 of day 0 and leaves row 4 empty.
            Ui.Elhelyez(f, "0", 0, 2, 0);
            Assert.Equal("Hétfő-2", Oszlop(f, 1));
            Ui.Katt(f, f.dgvCs, "9A");
            Assert.Equal(new[] { "Matek Kovacs", "Matek Kovacs", "" }, new[] { 2, 3, 4 }.Select(y => Ui.Cella(f.dgvRNev, y, 0).Trim()));
            // Placing the same lesson at the same spot a second time marks it fixed, shown by the
            // fix suffix.
            Ui.Elhelyez(f, "0", 0, 2, 0);
            Assert.Equal("Hétfő-2 fix", Oszlop(f, 1));
            Ui.Katt(f, f.dgvOra, 0);
            // Deleting the placement clears the hour in dgvOra and in the class's week view.
            Ui.Menu(f, f.mnuElhDel);
            Assert.Equal("", Oszlop(f, 1));
            Ui.Katt(f, f.dgvCs, "9A");
            Assert.Equal("", Ui.Cella(f.dgvRNev, 2, 0));
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void HelyisegKeresOktatasForgatasa()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Labor(f);
            Assert.Equal(new[] { "Hétfő-2", "Labor", "L1" }, new[] { 1, 2, 3 }.Select(i => Oszlop(f, i)));
            // Rotating the room type clears both the type and the room columns. Rotating the room
            // with L1 selected then fills only the room column.
            Ui.Menu(f, f.mnuHtForgat);
            Assert.Equal(new[] { "Hétfő-2", "", "" }, new[] { 1, 2, 3 }.Select(i => Oszlop(f, i)));
            Ui.Katt(f, f.dgvHe, "L1");
            Ui.Katt(f, f.dgvTan, "0");
            Ui.Katt(f, f.dgvOra, 0);
            Ui.Menu(f, f.mnuHeForgat);
            Assert.Equal(new[] { "Hétfő-2", "", "L1" }, new[] { 1, 2, 3 }.Select(i => Oszlop(f, i)));
            // Two rotations of the search option clear the placed time and set column 4 to its
            // last choice.
            Ui.Menu(f, f.mnuKerForgat);
            Ui.Menu(f, f.mnuKerForgat);
            Assert.Equal(new[] { "", "utolsó" }, new[] { 1, 4 }.Select(i => Oszlop(f, i)));
            Ui.Menu(f, f.mnuOktForgat);
            // Rotating the teaching option to nem also brings the teacher's hour count to 0.
            Assert.Equal("nem", Oszlop(f, 5));
            Assert.Equal("0", Ui.Ora(f.dgvOk, "Kovacs"));
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void IdopontTiltasaEsFeloldasa()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Katt(f, f.dgvOk, "Kovacs");
            // Row 3 of grid column 2 is the third hour of the second day, as the log line shows.
            Ui.Katt(f, f.dgvRNev, 3, 2);
            Ui.Menu(f, f.mnuRNevTilt);
            Assert.Equal("Tiltás", Ui.Cella(f.dgvRNev, 3, 1));
            Assert.StartsWith("Kovacs: Kedd 3.óra  [Új: Tiltás: Oktató]", f.txtNaplo.Text);
            // Blocking the same cell again lifts the block, and the log records the removal.
            Ui.Menu(f, f.mnuRNevTilt);
            Assert.Equal("", Ui.Cella(f.dgvRNev, 3, 1));
            Assert.StartsWith("Kovacs: Kedd 3.óra  [Töröl: Tiltás: Oktató]", f.txtNaplo.Text);
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void OraAlattiIdopontNemTilthato()
    {
        Ui.Uj();
        Ui.Valasz("OK");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "1");
            // The one-hour lesson sits on the very cell about to be blocked. The block is
            // therefore refused with a warning, and nothing is stored.
            Ui.Elhelyez(f, "0", 0, 3, 1);
            Ui.Katt(f, f.dgvCs, "9A");
            Ui.Katt(f, f.dgvRNev, 3, 2);
            Ui.Menu(f, f.mnuRNevTilt);
            Assert.Empty(CTilt.collTilt);
        });
        Assert.Equal(new[] { "Figyelem!: A tiltás időpontját kérem feloldani!" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void UtkozoNemRogzitettOrajatKerdesreFeloldja()
    {
        Ui.Uj();
        // Both dialogs ask whether to release the clashing placed hour. The first No keeps lesson
        // 1 unplaced. The second Yes releases lesson 0 and places lesson 1 instead.
        Ui.Valasz("No", "Yes");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "1");
            Ui.Tan(f, "Nagy", "Tori", "9A", "1");
            Ui.Elhelyez(f, "0", 0, 2, 0);
            Ui.Elhelyez(f, "1", 0, 2, 0);
            Assert.Equal(0, CTan.TanGet(1).matOra[0, 0].elh);
            Ui.Elhelyez(f, "1", 0, 2, 0);
            Assert.Equal(new[] { 0, 1 }, new[] { 0, 1 }.Select(t => CTan.TanGet(t).matOra[0, 0].elh));
            Ui.Katt(f, f.dgvCs, "9A");
            Assert.Equal("Tori Nagy", Ui.Cella(f.dgvRNev, 2, 0).Trim());
        });
        Assert.All(Ui.Dialogusok, d => Assert.Contains("elhelyezett óráját feloldhatom?", d));
        Ui.NincsTobbDialogus();
    }
}
