/*
 * Checks what the week views show for a teacher, a lesson and a room type once lessons are placed
 * and a class cell is blocked.
 */
using System.Linq;
using Xunit;
using torvaDex;

public class NezetTests
{
    [Fact]
    public void NevHeteOraJeloltCellaiCsoportszamok()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "2");
            Ui.Tan(f, "Kovacs", "Tori", "9B", "1");
            Ui.Elhelyez(f, "0", 0, 2, 0);
            Ui.Katt(f, f.dgvCs, "9B");
            Ui.Katt(f, f.dgvRNev, 4, 2);
            Ui.Menu(f, f.mnuRNevTilt);
            Ui.Katt(f, f.dgvOk, "Kovacs");
            // The teacher's total is 3: two hours of Matek and one of Tori.
            Assert.StartsWith("Oktató:  Kovacs  [ Órák:3", f.txtRNev.Text);
            Assert.Equal(new[] { "", "Matek 9A", "Matek 9A", "" }, new[] { 1, 2, 3, 4 }.Select(y => Ui.Cella(f.dgvRNev, y, 0).Trim()));
            Ui.Katt(f, f.dgvTan, "1");
            // For lesson 1, the hours its teacher already teaches are starred, and the block set
            // on class 9B shows on the same cell.
            Assert.Equal(new[] { "", "*", "*", "" }, new[] { 1, 2, 3, 4 }.Select(y => Ui.Cella(f.dgvRTan, y, 0)));
            Assert.Equal("Tiltás", Ui.Cella(f.dgvRTan, 4, 1));
            // The count view gives one block at each of those two hours.
            Assert.Equal(new[] { "", "   1 db", "   1 db", "" }, new[] { 1, 2, 3, 4 }.Select(y => Ui.Cella(f.dgvRSta, y, 0)));
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void HelyisegTipusKattintvaASajatHetetMutatja()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Labor(f);
            Ui.Katt(f, f.dgvCs, "9B");
            // The room-type view counts blocks per cell. Over all 17 rows of day 0, only rows 2
            // and 3 are non-empty.
            Assert.Equal("Matek Kovacs L1", Ui.Cella(f.dgvRNev, 2, 0));
            Ui.Katt(f, f.dgvHt, "Labor");
            Assert.StartsWith("He-típus:  Labor", f.txtRNev.Text);
            Assert.Equal(new[] { "1 db", "1 db" }, new[] { Ui.Cella(f.dgvRNev, 2, 0), Ui.Cella(f.dgvRNev, 3, 0) });
            Assert.Equal(2, Enumerable.Range(0, 17).Count(y => Ui.Cella(f.dgvRNev, y, 0) != ""));
        });
        Ui.NincsTobbDialogus();
    }
}
