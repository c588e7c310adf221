using System.Linq;
using Xunit;
using torvaDex;

public class NevTests
{
    [Fact]
    public void KetNevMindenTipusbolLatszikAListajaban()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Nevek(f, "rdoNevOk", "Kovacs", "Nagy");
            Ui.Nevek(f, "rdoNevTa", "Matek", "Tori");
            Ui.Nevek(f, "rdoNevCs", "9A", "9B");
            Ui.Nevek(f, "rdoNevHt", "Labor", "Tornaterem");
            Ui.Nevek(f, "rdoNevHe", "L1", "L2");
            Assert.Equal(new[] { "Kovacs", "Nagy" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
            Assert.Equal(new[] { "Matek", "Tori" }, Ui.Sorok(f.dgvTa).Select(s => s[0]));
            Assert.Equal(new[] { "9A", "9B" }, Ui.Sorok(f.dgvCs).Select(s => s[0]));
            Assert.Equal(new[] { "Labor", "Tornaterem" }, Ui.Sorok(f.dgvHt).Select(s => s[0]));
            Assert.Equal(new[] { "L1", "L2" }, Ui.Sorok(f.dgvHe).Select(s => s[0]));
            Assert.StartsWith("L2  [Új: Helyiség]", f.txtNaplo.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
