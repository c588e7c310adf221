using System.Linq;
using Xunit;
using torvaDex;

public class NezetTests
{
    [Fact]
    public void HelyisegTipusKattintvaASajatHetetMutatja()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Labor(f);
            Ui.Katt(f, f.dgvCs, "9B");
            Assert.Equal("Matek Kovacs L1", Ui.Cella(f.dgvRNev, 2, 0));
            Ui.Katt(f, f.dgvHt, "Labor");
            Assert.StartsWith("He-típus:  Labor", f.txtRNev.Text);
            Assert.Equal(new[] { "1 db", "1 db" }, new[] { Ui.Cella(f.dgvRNev, 2, 0), Ui.Cella(f.dgvRNev, 3, 0) });
            Assert.Equal(2, Enumerable.Range(0, 17).Count(y => Ui.Cella(f.dgvRNev, y, 0) != ""));
        });
        Ui.NincsTobbDialogus();
    }
}
