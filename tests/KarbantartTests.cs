/*
 * Builds lessons, placements, a search option, a block and a weight, then runs the maintenance
 * options and finally the full wipe. Lesson 0 is placed once and lesson 1 twice, which fixes
 * lesson 1. So the first run releases only lesson 0 and leaves lesson 1 at -2, and the second run,
 * with the fixed option ticked, frees lesson 1 as well.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class KarbantartTests
{
    [Fact]
    public void FeloldasSulyTiltasKeresTorlesEsTeljesTorles()
    {
        Ui.Uj();
        Ui.Valasz("Yes", "Yes", "Yes", "Yes");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "1");
            Ui.Tan(f, "Nagy", "Tori", "9B", "1");
            Ui.Elhelyez(f, "0", 0, 2, 0);
            Ui.Menu(f, f.mnuKerForgat);
            Ui.Elhelyez(f, "1", 0, 3, 1);
            Ui.Elhelyez(f, "1", 0, 3, 1);
            Ui.Katt(f, f.dgvOk, "Kovacs");
            Ui.Katt(f, f.dgvRNev, 4, 3);
            Ui.Menu(f, f.mnuRNevTilt);
            CTan.TanGet(0).SulyBeir(7);

            Assert.True(f.Mezo<CheckBox>("chkDbElhFel").Checked && f.Mezo<CheckBox>("chkDbForgasszam").Checked);
            f.Mezo<CheckBox>("chkDbTiltOk").Checked = true;
            f.Mezo<CheckBox>("chkDbKerOra").Checked = true;
            Ui.Gomb(f, "butDbRendben");
            // Column 5 shows 1 for both lessons, even though lesson 0 had been given 7.
            Assert.Equal(new[] { "   1", "   1" }, Ui.Sorok(f.dgvTan).Select(s => s[5]));
            Assert.Equal(new[] { 0, -2 }, new[] { 0, 1 }.Select(t => CTan.TanGet(t).matOra[0, 0].elh));
            Assert.Equal(0, CTan.TanGet(0).matOra[0, 0].ker);
            Assert.Empty(CTilt.collTilt);

            f.Mezo<CheckBox>("chkDbElhFelFix").Checked = true;
            Ui.Gomb(f, "butDbRendben");
            Assert.Equal(0, CTan.TanGet(1).matOra[0, 0].elh);

            // The full wipe asks four times, deleting lessons, blocks, links and names in that
            // order. It then resets the title to the default file name.
            Ui.Gomb(f, "butDbKarbantart");
            Assert.Empty(Ui.Sorok(f.dgvTan));
            Assert.Empty(Ui.Sorok(f.dgvOk));
            Assert.Equal("Órarend: noname.dralaria", f.Text);
        });
        Assert.Equal(new[] { "Töröl: Tantárgyak", "Töröl: Tiltások", "Töröl: Kapcsolatok", "Töröl: Nevek" },
            Ui.Dialogusok.Select(d => d.Substring(d.IndexOf(": ") + 2)));
        Ui.NincsTobbDialogus();
    }
}
