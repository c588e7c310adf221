/*
 * Checks the day-count switch and the grid size settings of the main form, then saving those
 * settings to size.ini and reading them back when the program starts again. Dialog answers are
 * queued before each run and are taken in the order given. Each test then checks that no queued
 * answer is left over.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class BeallitasTests
{
    /// <summary>
    /// Column 0 holds the hour labels, so it is skipped. Only visible columns count, which is how a
    /// shorter week hides its extra days.
    /// </summary>
    static string[] Napok(DataGridView g) { return g.Columns.Cast<DataGridViewColumn>().Skip(1).Where(c => c.Visible).Select(c => c.Name).ToArray(); }

    [Fact]
    public void NapokSzamaEsRacsMeretek()
    {
        Ui.Uj();
        Ui.Valasz("Yes", "No", "Yes", "No");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "21");
            // Switching to ten days empties every name and lesson grid. The day columns then come
            // as two weeks, with -a and -b suffixes.
            Ui.Gomb(f, "rdoNapDb10");
            Assert.Equal(10, CAkt.napDb);
            Assert.Empty(new[] { f.dgvOk, f.dgvTa, f.dgvCs, f.dgvHt, f.dgvHe, f.dgvTan }.SelectMany(Ui.Sorok));
            Assert.Equal(new[] { "Hétfő-a", "Kedd-a", "Szerda-a", "Csütörtök-a", "Péntek-a", "Hétfő-b", "Kedd-b", "Szerda-b", "Csütörtök-b", "Péntek-b" }, Napok(f.dgvRTan));
            Ui.Gomb(f, "rdoNapDb6");
            Assert.Equal("Szombat", Napok(f.dgvRNev).Last());
            Assert.Equal(6, Napok(f.dgvRSta).Length);

            // 500 is clamped to 300, both in the text box and in the width of column 6, which with
            // six days is the last day column.
            Ui.Beir(f, "txtGridRNevW", "500");
            Assert.Equal("300", f.Mezo<TextBox>("txtGridRNevW").Text);
            Assert.Equal(300, f.dgvRNev.Columns[6].Width);
            Ui.Beir(f, "txtGridRTanH", "44");
            Assert.Equal(44, f.dgvRTan.Rows[5].Height);
            // Ticking the box hands row height to auto sizing and disables the height field. A
            // second tick gives both back.
            Ui.Gomb(f, "chkGridRTanH");
            Assert.Equal((DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders, false), (f.dgvRTan.AutoSizeRowsMode, f.Mezo<TextBox>("txtGridRTanH").Enabled));
            Ui.Gomb(f, "chkGridRTanH");
            Assert.Equal((DataGridViewAutoSizeRowsMode.None, true), (f.dgvRTan.AutoSizeRowsMode, f.Mezo<TextBox>("txtGridRTanH").Enabled));
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void AblakMeretekMenteseVisszaallitasaBetolteseIndulaskor()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Beir(f, "txtGridRTanW", "120");
            // The settings are saved first and the defaults restored after that. The form then
            // shows 130 while size.ini keeps the saved 120 at index 43 of its 51 lines.
            Ui.Menu(f, f.mnuBeallitasMent);
            Ui.Menu(f, f.mnuVisszarendez);
            Assert.Equal("130", f.Mezo<TextBox>("txtGridRTanW").Text);
            Assert.Equal(130, f.dgvRTan.Columns[1].Width);
        });
        string[] ini = File.ReadAllLines("size.ini");
        Assert.Equal(51, ini.Length);
        Assert.Equal("120", ini[43]);
        // Answering Yes to exit ends the run. The next run starts a new form, which must pick up
        // the 120 from the file.
        Ui.Valasz("Yes");
        Ui.Run(f => Ui.Menu(f, f.mnuKilep));
        Assert.True(Ui.Vege());
        Ui.Run(f =>
        {
            Assert.Equal(120, f.dgvRTan.Columns[1].Width);
            Assert.Equal("120", f.Mezo<TextBox>("txtGridRTanW").Text);
        });
        // Restores and saves the defaults, so the file left behind for later tests holds 130
        // again.
        Ui.Run(f => { Ui.Menu(f, f.mnuVisszarendez); Ui.Menu(f, f.mnuBeallitasMent); });
        Ui.NincsTobbDialogus();
    }
}
