/*
 * Tests lesson assignments through the main form. They cover adding, editing and deleting an
 * assignment, rejecting bad lesson counts, and reopening a saved file. Each test starts from
 * `Ui.Uj`, registers names with `Nevsor` and then checks the grids, the log text and the queued
 * dialog answers or messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class TanTests
{
    /// <summary>
    /// Registers two teachers, two subjects and two groups, each list chosen by its radio button
    /// name.
    /// </summary>
    internal static void Nevsor(FormVez f)
    {
        Ui.Nevek(f, "rdoNevOk", "Kovacs", "Nagy");
        Ui.Nevek(f, "rdoNevTa", "Matek", "Tori");
        Ui.Nevek(f, "rdoNevCs", "9A", "9B");
    }

    [Fact]
    public void TantargyFelvetelJavitasTorlesTorles()
    {
        Ui.Uj();
        // Supplies two "Yes" answers for the confirmations raised during this test.
        Ui.Valasz("Yes", "Yes");
        Ui.Run(f =>
        {
            Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "211");
            Assert.Equal(new[] { "   0", "", "Matek", "Kovacs", "9A", "   1", "False" }, Ui.Sorok(f.dgvTan).Single());
            // The count "211" gives Kovacs 2+1+1 = 4 hours; after the edit to "12" it becomes 1+2
            // = 3.
            Assert.Equal("4", Ui.Ora(f.dgvOk, "Kovacs"));

            Ui.Katt(f, f.dgvTan, "0");
            Assert.Equal("211", f.Mezo<TextBox>("txtTanOraSzam").Text);
            f.Mezo<TextBox>("txtTanOraSzam").Text = "12";
            Ui.Gomb(f, "butTanJav");
            Assert.StartsWith("[0]  Matek  Kovacs  9A    Órák: 211 <-- Matek  Kovacs  9A    Órák: 12  [Javít: Tantárgy]", f.txtNaplo.Text);
            Assert.Equal("3", Ui.Ora(f.dgvOk, "Kovacs"));

            Ui.Katt(f, f.dgvTan, "0");
            // The lesson grid shows one row per digit of "12", numbered 1 and 2.
            Assert.Equal(new[] { "1", "2" }, Ui.Sorok(f.dgvOra).Select(s => s[0]));
            Ui.Gomb(f, "butTanAblInit");
            // `butTanAblInit` empties both fields, and the deletion still removes the selected
            // assignment.
            Assert.Equal("", f.Mezo<TextBox>("txtTanOk").Text + f.Mezo<TextBox>("txtTanOraSzam").Text);
            Ui.Gomb(f, "butTanDel");
            Assert.Empty(Ui.Sorok(f.dgvTan));
            Assert.Equal("0", Ui.Ora(f.dgvOk, "Kovacs"));
        });
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void OraszamCsakEgytolKilencigEsNapszamig()
    {
        Ui.Uj();
        Ui.Valasz("OK", "OK", "OK", "OK", "OK");
        Ui.Run(f =>
        {
            Nevsor(f);
            Ui.Katt(f, f.dgvOk, "Kovacs");
            Ui.Katt(f, f.dgvTa, "Matek");
            Ui.Katt(f, f.dgvCs, "9A");
            TextBox orak = f.Mezo<TextBox>("txtTanOraSzam");
            // The field keeps only "2" from "2a0".
            orak.Text = "2a0";
            Assert.Equal("2", orak.Text);
            // "212121" has six lessons, which triggers the "Órák száma>5" message when adding.
            orak.Text = "212121";
            Ui.Gomb(f, "butTanUj");
            f.Mezo<TextBox>("txtTanCs").Text = "";
            orak.Text = "21";
            Ui.Gomb(f, "butTanUj");
            // Neither add attempt creates a row; the five messages below are expected in this
            // exact order.
            Assert.Empty(Ui.Sorok(f.dgvTan));
        });
        Assert.Equal(new[] { "Hiba történt!: Megadható óraszámok: 1, 2, ...,9!", "Hiba történt!: Megadható óraszámok: 1, 2, ...,9!",
            "Hiba történt!: Megadható óraszámok: 1, 2, ...,9!", "Hiba történt!: Órák száma>5", "Hiba történt!: Kérem csoport nevét!" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }

    [Fact]
    public void MentettAllomanyMegnyitvaAzOraKattinthato()
    {
        Ui.Uj();
        string fn = Path.GetFullPath("megnyit.dralaria");
        // The same path answers both the save-as and the open file dialogs.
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
            // After reopening, the assignment's lessons and their details remain available, and
            // the first lesson shows a time on Hétfő.
            Assert.StartsWith("[0]  Tori  Nagy  9B    Órák: 12  [ Órák:3", f.txtRTan.Text);
            Assert.Contains("Időpont:Hétfő ", f.txtRTan.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
