/*
 * Drives the File menu: exit confirmation, new, open, save, save as, close and the two imports. It
 * checks the window title, the grids after each step and the lines written to disk. Queued answers
 * serve both yes/no questions and file dialogs: a full path picks the file, and Cancel aborts the
 * dialog. Files are written and read relative to the working directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class FileTests
{
    [Fact]
    public void KilepesEgyKerdessel()
    {
        Ui.Uj();
        // With unsaved data, Cancel to the save question keeps the program running, so
        // Ui.Vege(1000) stays false.
        Ui.Valasz("Cancel", "No");
        Ui.Run(f => { Ui.Nevek(f, "rdoNevOk", "Kovacs"); Ui.Menu(f, f.mnuKilep); });
        Assert.False(Ui.Vege(1000));
        Assert.Single(Ui.Dialogusok);
        // The second exit asks only the save question, and No then ends the program without
        // writing.
        Ui.Run(f => Ui.Menu(f, f.mnuKilep));
        Assert.True(Ui.Vege());
        Assert.Equal(2, Ui.Dialogusok.Count);
        Assert.StartsWith("Kérem, válaszoljon!: Kéri az adatállomány lemezre mentését?", Ui.Dialogusok[1]);

        Ui.Uj();
        // With nothing changed, exit asks whether to quit, and No keeps the form open. Closing the
        // window asks the same question, and Yes ends it.
        Ui.Valasz("No", "Yes");
        Ui.Run(f => Ui.Menu(f, f.mnuKilep));
        Assert.False(Ui.Vege(1000));
        Ui.Run(f => f.Close());
        Assert.True(Ui.Vege());
        Assert.Equal(new[] { "Kérem, válaszoljon!: Kilép az órarend programból", "Kérem, válaszoljon!: Kilép az órarend programból" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void UjMegnyitasMentesMentesMaskentBezaras()
    {
        Ui.Uj();
        string elso = Path.GetFullPath("elso.dralaria"), masik = Path.GetFullPath("masik.dralaria");
        // The answers come in order: the file for the first save, the target of save as, No to
        // saving before close, the file to open, and No to saving before new.
        Ui.Valasz(elso, masik, "No", elso, "No");
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "21");
            Ui.Menu(f, f.mnuMent);
            Assert.Equal("Órarend: " + elso, f.Text);
            Ui.Nevek(f, "rdoNevHe", "L1");
            // The form already has a file name here, so this save writes to it without a dialog
            // and takes L1 into the file.
            Ui.Menu(f, f.mnuMent);
            Ui.Menu(f, f.mnuMentMaskent);
            Assert.Equal("Órarend: " + masik, f.Text);
            Ui.Nevek(f, "rdoNevHe", "L2");
            // Close with No discards L2, so reopening brings back only L1.
            Ui.Menu(f, f.mnuBezaras);
            Assert.Empty(Ui.Sorok(f.dgvOk).Concat(Ui.Sorok(f.dgvTan)));
            Ui.Menu(f, f.mnuMegnyitas);
            Assert.Equal(new[] { "Kovacs", "Nagy" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
            Assert.Equal(new[] { "L1" }, Ui.Sorok(f.dgvHe).Select(s => s[0]));
            Assert.Equal("21", CStr.TanOrakTxt(0));
            Ui.Nevek(f, "rdoNevHe", "L3");
            Ui.Menu(f, f.mnuUj);
            Assert.Empty(new[] { f.dgvOk, f.dgvTa, f.dgvCs, f.dgvHt, f.dgvHe, f.dgvTan }.SelectMany(Ui.Sorok));
            // After new, the form shows tab 3 of tabDralaria.
            Assert.Equal(3, f.Mezo<TabControl>("tabDralaria").SelectedIndex);
            Ui.Nevek(f, "rdoNevOk", "Uj");
            Assert.Equal(new[] { "Uj" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
        });
        // The first three lines are the version that is checked on open. The first saved name
        // follows after the rest of the header.
        Assert.Equal(new[] { "6", "1", "5", "5", "1", "0", "7", "0", "Kovacs" }, File.ReadAllLines(elso).Take(9));
        // Save as wrote identical data, since nothing changed between the two saves.
        Assert.Equal(File.ReadAllLines(elso), File.ReadAllLines(masik));
        Assert.Contains("L1", File.ReadAllLines(elso));
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void MegszakitottMentesEsMegnyitasNemVesztAdatot()
    {
        Ui.Uj();
        string fn = Path.GetFullPath("megszakit.dralaria");
        // Every save, new, close, import and exit here is either cancelled or answered in a way
        // that keeps the data. The names stay in the grid, the file keeps the name saved earlier,
        // and the final exit is cancelled, so the program is still running.
        Ui.Valasz(fn, "Cancel", "Yes", "Cancel", "Yes", "Cancel", "Cancel", "Cancel", "Yes", "Cancel");
        Ui.Run(f =>
        {
            Ui.Nevek(f, "rdoNevOk", "Kovacs");
            Ui.Menu(f, f.mnuMent);
            Ui.Nevek(f, "rdoNevOk", "Nagy");
            Ui.Menu(f, f.mnuMentMaskent);
            Ui.Menu(f, f.mnuUj);
            Ui.Menu(f, f.mnuBezaras);
            Assert.Equal(new[] { "Kovacs", "Nagy" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
            Ui.Menu(f, f.mnuMent);
            Ui.Menu(f, f.mnuImportIskola);
            Ui.Menu(f, f.mnuMent);
            Ui.Nevek(f, "rdoNevOk", "Kiss");
            Ui.Menu(f, f.mnuKilep);
        });
        Assert.False(Ui.Vege(1000));
        Assert.Contains("Nagy", File.ReadAllLines(fn));
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void MasAzonositoVagyVerzioNemOlvashato()
    {
        Ui.Uj();
        // Three headers that do not match: a current-format file with a different second number, a
        // 2002-style header with zeros, and a school file with a different version.
        File.WriteAllLines("rossz.dralaria", new[] { "6", "2", "5", "5", "1", "0", "1", "0", "Kovacs", "0", "0", "0" });
        File.WriteAllLines("rossz02.dralaria", new[] { "2001", "0", "0", "5" });
        File.WriteAllLines("rosszIskola.dralaria", new[] { "Iskola", "1", "2", "3", "0", "Kovacs" });
        string p = Path.GetFullPath("rossz.dralaria");
        // Each bad file gets OK on its error and Cancel on the save that follows, so none of them
        // is overwritten.
        Ui.Valasz(p, "OK", "Cancel", Path.GetFullPath("rossz02.dralaria"), "OK", "Cancel", Path.GetFullPath("rosszIskola.dralaria"), "OK", "Cancel");
        Ui.Run(f =>
        {
            Ui.Menu(f, f.mnuMegnyitas);
            Ui.Menu(f, f.mnuMent);
            Ui.Menu(f, f.mnuImport02);
            Ui.Menu(f, f.mnuMent);
            Ui.Menu(f, f.mnuImportIskola);
            Ui.Menu(f, f.mnuMent);
            Assert.Empty(Ui.Sorok(f.dgvOk));
        });
        Assert.Equal("2001", File.ReadAllLines("rossz02.dralaria")[0]);
        Assert.Equal("Iskola", File.ReadAllLines("rosszIskola.dralaria")[0]);
        Assert.Equal("2", File.ReadAllLines(p)[1]);
        // Each error ends with three numbers joined by slashes. For the school file, they are the
        // three lines after its marker.
        Assert.Equal(new[] { "6/2/5", "2001/0/0", "1/2/3" }, Ui.Dialogusok.Where(d => d.StartsWith("Hiba")).Select(d => d.Substring(d.LastIndexOf(' ') + 1)));
        Assert.All(Ui.Dialogusok.Where(d => d.StartsWith("Hiba")), d => Assert.StartsWith("Hiba történt!: Eltérő, nem olvasható verziót talált! Verzió: ", d));
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void Import2002EsIskola()
    {
        Ui.Uj();
        // The 2002 header is followed by five name records. Each record is an id, a type, a quoted
        // name, a 1 and 17 × 12 cell values.
        var sorok = new System.Collections.Generic.List<string> { "2002", "0", "0", "5", "0", "5" };
        foreach (var n in new[] { "10 0 Kovacs", "11 1 Matek", "12 2 9A", "13 4 Labor", "14 5 L1" })
        {
            string[] x = n.Split(' ');
            sorok.AddRange(new[] { x[0], x[1], "'" + x[2] + "'", "1" });
            // Index 3 × 12 + 1 = 37 of the first record's cells is set to -4. The import turns
            // that into a block at row 3 of day 1, which is checked below.
            for (int i = 0; i < 17 * 12; i++) sorok.Add(x[0] == "10" && i == 3 * 12 + 1 ? "-4" : "0");
        }
        // The same link twice, then an entry of another subtype whose sub-record makes no lesson.
        sorok.AddRange(new[] { "2", "0,4,13,14", "0,4,13,14", "2", "0", "2", "1", "10", "11", "12", "1", "1", "0", "10", "11", "12" });
        for (int nap = 1; nap <= 12; nap++) sorok.AddRange(new[] { "1", "0", "0", "0", "-1", "-1", "-1", "1" });
        // This entry's sub-record has a leading 1 on its first two day slots only, which gives the
        // hours text 11.
        sorok.AddRange(new[] { "0", "1", "1", "10", "11", "12", "2", "1", "0", "10", "11", "12" });
        for (int nap = 1; nap <= 12; nap++) sorok.AddRange(new[] { nap <= 2 ? "1" : "0", "0", "0", "0", "-1", "-1", "-1", "1" });
        File.WriteAllLines("regi.dralaria", sorok);
        // The school file starts with its marker and lists one subject and one class.
        File.WriteAllLines("iskola.dralaria", new[] { "eSkola", "1", "0", "0", "1", "Fizika", "2", "10B" });
        Ui.Valasz(Path.GetFullPath("regi.dralaria"), Path.GetFullPath("iskola.dralaria"));
        Ui.Run(f =>
        {
            Ui.Menu(f, f.mnuImport02);
            // Only the second entry yields a lesson. The duplicated link shows L1 just once under
            // Labor.
            Assert.Equal(new[] { "   0", "", "Matek", "Kovacs", "9A" }, Ui.Sorok(f.dgvTan).Single().Take(5));
            Assert.Equal("11", CStr.TanOrakTxt(0));
            Ui.Katt(f, f.dgvOk, "Kovacs");
            Assert.Equal("Tiltás", Ui.Cella(f.dgvRNev, 3, 1));
            Ui.Katt(f, f.dgvHt, "Labor");
            Assert.Equal(new[] { "L1" }, f.Mezo<ListBox>("lstKap").Items.Cast<string>());

            // The school import replaces the current data: the subject and the class appear, and
            // the teacher list ends up empty.
            Ui.Menu(f, f.mnuImportIskola);
            Assert.Equal(new[] { "Fizika" }, Ui.Sorok(f.dgvTa).Select(s => s[0]));
            Assert.Equal(new[] { "10B" }, Ui.Sorok(f.dgvCs).Select(s => s[0]));
            Assert.Empty(Ui.Sorok(f.dgvOk));
        });
        Ui.NincsTobbDialogus();
    }
}
