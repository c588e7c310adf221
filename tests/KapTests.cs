/*
 * Links two rooms to a room type and unlinks one, checking the link list and the log. The rooms
 * are linked in reverse order to show that the list keeps them sorted. Selecting an entry and
 * passing the list's name to Ui.Gomb picks it before the delete button removes it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class KapTests
{
    [Fact]
    public void HelyisegTipusHelyisegekkelKapcsolvaEsBontva()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            Ui.Nevek(f, "rdoNevHt", "Labor");
            Ui.Nevek(f, "rdoNevHe", "L1", "L2");
            ListBox lst = f.Mezo<ListBox>("lstKap");
            Ui.Katt(f, f.dgvHt, "Labor");
            Assert.Equal("Labor", f.Mezo<TextBox>("txtKapOwner").Text);
            foreach (string he in new[] { "L2", "L1" }) { Ui.Katt(f, f.dgvHe, he); Ui.Gomb(f, "butKapUj"); }
            Assert.Equal(new[] { "L1", "L2" }, lst.Items.Cast<string>());
            Assert.StartsWith("Labor: L1  [Új: Kapcsolat: He-típus/Helyiség]", f.txtNaplo.Text);
            lst.SelectedIndex = 0;
            Ui.Gomb(f, "lstKap");
            Ui.Gomb(f, "butKapDel");
            Assert.Equal(new[] { "L2" }, lst.Items.Cast<string>());
            Assert.StartsWith("Labor: L1  [Töröl: Kapcsolat: He-típus/Helyiség]", f.txtNaplo.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
