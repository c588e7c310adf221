/*
 * Checks search and marking: finding a name marks its rows, and clearing resets the marks. The
 * free-names mode marks who is free at a clicked hour, and the unplaced search moves unplaced
 * lessons to the top.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class KeresTests
{
    /// <summary>
    /// The mark sits in column 6 of the lesson grid and in column 2 of the name grids. Single
    /// throws if the name is missing or repeated.
    /// </summary>
    static string Jel(DataGridView g, string nev) { return Ui.Sorok(g).Single(s => s[0].Trim() == nev)[g == Ui.Form.dgvTan ? 6 : 2]; }

    [Fact]
    public void NevKeresJelolesTorlesSzabadNevekElhelyezetlenekOraAzIdopontban()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            TanTests.Nevsor(f);
            Ui.Tan(f, "Kovacs", "Matek", "9A", "1");
            Ui.Tan(f, "Nagy", "Tori", "9B", "1");
            // Lesson 0 takes the second hour of day 0, which the free-name and hour searches below
            // rely on.
            Ui.Elhelyez(f, "0", 0, 2, 0);

            Ui.Katt(f, f.dgvOk, "Kovacs");
            Ui.Menu(f, f.mnuNevKeres);
            Assert.StartsWith("\r\nNév megtalálható: Oktató: Kovacs\r\n\r\n\t[0]  Matek  Kovacs  9A", f.txtNaplo.Text);
            Assert.Equal(new[] { "True", "False", "True", "False", "True", "False" },
                new[] { "Kovacs", "Nagy" }.Select(n => Jel(f.dgvOk, n)).Concat(new[] { "Matek", "Tori" }.Select(n => Jel(f.dgvTa, n)))
                .Concat(new[] { "0", "1" }.Select(n => Jel(f.dgvTan, n))));
            Ui.Menu(f, f.mnuJelInit);
            Assert.Equal("False", Jel(f.dgvOk, "Kovacs"));

            // At the second hour of day 0, the teacher and class of lesson 0 are busy, so the
            // other teacher and class are marked free.
            Ui.Menu(f, f.mnuNevSzabad);
            Assert.True(f.mnuNevSzabad.Checked);
            Ui.Katt(f, f.dgvCs, "9A");
            Ui.Katt(f, f.dgvRNev, 2, 1);
            Assert.Equal(new[] { "False", "True", "False", "True" },
                new[] { Jel(f.dgvOk, "Kovacs"), Jel(f.dgvOk, "Nagy"), Jel(f.dgvCs, "9A"), Jel(f.dgvCs, "9B") });
            Ui.Menu(f, f.mnuNevSzabad);

            Ui.Menu(f, f.mnuKeresTanElhlen);
            // Lesson 1 is unplaced, so it is marked and listed first.
            Assert.Equal(new[] { "1|True", "0|False" }, Ui.Sorok(f.dgvTan).Select(s => s[0].Trim() + "|" + s[6]));

            Ui.Katt(f, f.dgvCs, "9A");
            Ui.Katt(f, f.dgvRNev, 2, 1);
            Ui.Menu(f, f.mnuKeresTanRNev);
            Assert.StartsWith("Hétfő 2.óra: Kiválasztott tantárgy: \r\n\t[0]  Matek  Kovacs  9A", f.txtNaplo.Text);
            Ui.Katt(f, f.dgvTan, "0");
            // Row 3 of day 0 is not used by lesson 0, so the search reports the hour as free.
            Ui.Katt(f, f.dgvRTan, 3, 1);
            Ui.Menu(f, f.mnuKeresTanRTan);
            Assert.StartsWith("Hétfő 3.óra: Időpont szabad", f.txtNaplo.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
