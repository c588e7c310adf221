using System.IO;
using System.Linq;
using Xunit;
using torvaDex;

public class TanTests
{
    internal static void Nevsor(FormVez f)
    {
        Ui.Nevek(f, "rdoNevOk", "Kovacs", "Nagy");
        Ui.Nevek(f, "rdoNevTa", "Matek", "Tori");
        Ui.Nevek(f, "rdoNevCs", "9A", "9B");
    }

    [Fact]
    public void KattintottNevekbolOrakkalUjTantargy()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "211");
            Assert.Equal(new[] { "   0", "", "Matek", "Kovacs", "9A", "   1", "False" }, Ui.Sorok(f.dgvTan).Single());
            Assert.Equal("4", Ui.Sorok(f.dgvOk).Single(s => s[0] == "Kovacs")[1]);
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void MentettAllomanyMegnyitvaAzOraKattinthato()
    {
        Ui.Uj();
        string fn = Path.GetFullPath("megnyit.dralaria");
        Ui.Valasz(fn, fn);
        Ui.Run(f =>
        {
            Nevsor(f);
            Ui.Tan(f, "Nagy", "Tori", "9B", "12");
            Ui.Menu(f, f.mnuMentMaskent);
            Ui.Menu(f, f.mnuMegnyitas);
            Ui.Katt(f, f.dgvTan, "0");
            Ui.Katt(f, f.dgvTan, "0");
            Assert.Equal(new[] { "1", "2" }, Ui.Sorok(f.dgvOra).Select(s => s[0]));
            Assert.StartsWith("[0]  Tori  Nagy  9B    Órák: 12  [ Órák:3", f.txtRTan.Text);
            Assert.Contains("Időpont:Hétfő ", f.txtRTan.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
