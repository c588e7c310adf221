/*
 * Builds a band of two lessons with equal hours. It checks how the band list, the lesson grid and
 * the log follow a swap, a removal and several refused join attempts. Csatolt is shared with other
 * test classes as a ready-made band.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class CsatTests
{
    /// <summary>
    /// Setting the index alone is not enough. The list's name is then passed to Ui.Gomb, just as
    /// buttons are.
    /// </summary>
    static void Lista(FormVez f, int i) { f.Mezo<ListBox>("lstCsat").SelectedIndex = i; Ui.Gomb(f, "lstCsat"); }

    /// <summary>
    /// Keeps each list entry up to its first run of four spaces and drops the trailing detail. An
    /// entry without that run would make Substring throw.
    /// </summary>
    static string[] Csat(FormVez f) { return f.Mezo<ListBox>("lstCsat").Items.Cast<string>().Select(s => s.Substring(0, s.IndexOf("    "))).ToArray(); }

    /// <summary>Lesson 0 (Matek, Kovacs, 9A) and lesson 1 (Tori, Nagy, 9B), two hours each, joined into one band.</summary>
    public static void Csatolt(FormVez f)
    {
        TanTests.Nevsor(f);
        Ui.Tan(f, "Kovacs", "Matek", "9A", "2");
        Ui.Tan(f, "Nagy", "Tori", "9B", "2");
        Ui.Katt(f, f.dgvTan, "0");
        Ui.Gomb(f, "butCsatStart");
        Ui.Katt(f, f.dgvTan, "1");
        Ui.Gomb(f, "butCsatNext");
    }

    [Fact]
    public void CsatolasCsereKivetel()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Csatolt(f);
            // Both rows share band 0 in column 0. Column 1 gives each lesson's place in the band,
            // :1 and :2.
            Assert.Equal(new[] { "0|:1|Matek", "0|:2|Tori" }, Ui.Sorok(f.dgvTan).Select(s => s[0].Trim() + "|" + s[1] + "|" + s[2]));
            Assert.Equal(new[] { "[0/1]  Matek  Kovacs  9A", "[0/2]  Tori  Nagy  9B" }, Csat(f));

            Lista(f, 0);
            // Swapping the first entry moves it down, so the list order turns round.
            Ui.Gomb(f, "butCsatCsere");
            Assert.Equal(new[] { "[0/1]  Tori  Nagy  9B", "[0/2]  Matek  Kovacs  9A" }, Csat(f));

            Lista(f, 1);
            // Removing entry 1, which is Matek after the swap, leaves no positions in column 1.
            // The newest log line reports that lesson as no longer in a band.
            Ui.Gomb(f, "butCsatDel");
            Assert.Equal(new[] { "0||Tori", "1||Matek" }, Ui.Sorok(f.dgvTan).Select(s => s[0].Trim() + "|" + s[1] + "|" + s[2]));
            Assert.StartsWith("[0/2]  Matek  Kovacs  9A    Órák: 2 [Nincs csatolásban!]", f.txtNaplo.Text);
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void CsatolasElutasitasai()
    {
        Ui.Uj();
        // Four OK answers cover four warnings: Next with nothing new selected, lesson 2 with 21
        // hours against a band of 2, a repeat of the first warning during the swap step, and
        // lesson 0 offered to a new band while already in one.
        Ui.Valasz("OK", "OK", "OK", "OK");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "2");
            Ui.Tan(f, "Nagy", "Tori", "9B", "2");
            Ui.Tan(f, "Nagy", "Matek", "9B", "21");
            Ui.Tan(f, "Kovacs", "Tori", "9A", "2");
            Ui.Katt(f, f.dgvTan, "0");
            Ui.Gomb(f, "butCsatStart");
            Ui.Gomb(f, "butCsatNext");
            Ui.Katt(f, f.dgvTan, "2");
            Ui.Gomb(f, "butCsatNext");
            Ui.Katt(f, f.dgvTan, "1");
            Ui.Gomb(f, "butCsatNext");
            Lista(f, 1);
            Ui.Gomb(f, "butCsatCsere");
            Ui.Katt(f, f.dgvTan, "3");
            Ui.Gomb(f, "butCsatStart");
            Ui.Katt(f, f.dgvTan, "0");
            Ui.Gomb(f, "butCsatNext");
            Assert.Equal(3, CTan.collTan.Count);
        });
        // Each dialog text begins with its caption and ": ". That prefix is cut off so only the
        // message is compared.
        Assert.Equal(new[] { "Válasszon ki egy tantárgyat!", "Megjelölt tantárgy eltérő óraszámmal rendelkezik!",
            "Válasszon ki egy tantárgyat!", "Nem csatolható - már csatolásban lévő - tantárgy!" },
            Ui.Dialogusok.Select(d => d.Substring(d.IndexOf(": ") + 2)));
        Ui.NincsTobbDialogus();
    }
}
