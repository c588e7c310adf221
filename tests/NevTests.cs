/*
 * Adds, edits and deletes names of the five kinds and checks the grids, the log and the confirming
 * dialogs. It then checks that empty and repeated names are refused, and checks a class's hour
 * totals.
 */
using System.Linq;
using Xunit;
using torvaDex;

public class NevTests
{
    [Fact]
    public void NevFelvetelJavitasTorles()
    {
        Ui.Uj();
        Ui.Valasz("Yes", "Yes");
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

            Ui.Katt(f, f.dgvOk, "Kovacs");
            f.Mezo<System.Windows.Forms.TextBox>("txtNev").Text = "Kiss";
            // The first Yes confirms the edit. The log shows the old name, an arrow and the new
            // one.
            Ui.Gomb(f, "butNevJav");
            Assert.Equal(new[] { "Kiss", "Nagy" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
            Assert.StartsWith("Kovacs <-- Kiss  [Javít: Oktató]", f.txtNaplo.Text);

            Ui.Katt(f, f.dgvCs, "9B");
            // The second Yes confirms the deletion of class 9B.
            Ui.Gomb(f, "butNevDel");
            Assert.Equal(new[] { "9A" }, Ui.Sorok(f.dgvCs).Select(s => s[0]));
        });
        Assert.Equal(new[] { "Nevek nyilvántartása: Név: Javít: Kérem, válaszoljon!  Kovacs <-- Kiss",
            "Nevek nyilvántartása: Név: Töröl: 9B\r\n\r\nKérem, válaszoljon!" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void UresVagyMarMeglevoNevetNemVeszFel()
    {
        Ui.Uj();
        Ui.Valasz("OK", "OK");
        Ui.Run(f =>
        {
            // A blank entry is refused as empty. A lowercase copy with a trailing space is refused
            // as already present, so case and outer spaces do not make a new name.
            Ui.Nevek(f, "rdoNevOk", "Kovacs", "  ", "kovacs ");
            // The same text under another kind is accepted.
            Ui.Nevek(f, "rdoNevHt", "Kovacs");
            // With kind 3, no name is made and no dialog is shown, so the name count stays at 2.
            CAkt.kiTip = 3;
            Assert.Equal("", CNev.KeziNevUj("Harmadik"));
            Assert.Equal(new[] { "Kovacs" }, Ui.Sorok(f.dgvOk).Select(s => s[0]));
            Assert.Equal(new[] { "Kovacs" }, Ui.Sorok(f.dgvHt).Select(s => s[0]));
            Assert.Equal(2, CNev.collNev.Count);
        });
        Assert.Equal(new[] { "Nevek nyilvántartása: Név: Új: Kérem, írja be az új nevet, vagy végezze el a javítást!",
            "Nevek nyilvántartása: Név: Új: A név már szerepel a nyilvántartásban!" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void CsoportNapiAtlagaEsMaradeka()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            // Four lessons of 22222 give 40 hours. The queued Yes answers the one dialog raised by
            // the fifth lesson, whose 7 hours bring the class to 47.
            foreach (string ok in new[] { "Kovacs", "Nagy" })
                foreach (string ta in new[] { "Matek", "Tori" }) Ui.Tan(f, ok, ta, "9A", "22222");
            Ui.Valasz("Yes");
            Ui.Tan(f, "Kovacs", "Matek", "9A", "7");
            CNev cs = CNev.NevGet(2, "9A");
            Assert.Equal((47, 10, 2), (cs.osszOra, cs.atlag, cs.marad));
            Ui.Katt(f, f.dgvCs, "9A");
            Ui.Katt(f, f.dgvRNev, 3, 1);
            Ui.Menu(f, f.mnuRNevTilt);
            // One block on the class's week changes the summary to average 9 and remainder 3. Only
            // the first 110 characters are compared.
            Assert.EndsWith("[ Órák:47  Tiltás:1  Elöbb:0  Kivül:0  Átlag:9  Marad:3 ]", f.txtRNev.Text.Substring(0, 110).TrimEnd());
        });
    }
}
