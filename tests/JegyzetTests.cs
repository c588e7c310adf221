/*
 * Checks the notes entry of the File menu. It sits right after save as, shows an editable notes
 * page beside the log, and keeps what was typed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class JegyzetTests
{
    [Fact]
    public void FileJegyzetAJegyzetLapotMutatja()
    {
        Ui.Uj();
        Ui.Run(f =>
        {
            var file = f.mnuFile.DropDownItems.Cast<ToolStripItem>().Select(m => m.Text).ToList();
            Assert.Equal(file.IndexOf("Mentés másként") + 1, file.IndexOf("Jegyzet, emlékeztető"));
            TabControl egyeb = f.Mezo<TabControl>("tabEgyeb");
            Ui.Menu(f, f.mnuJegyzet);
            Assert.Equal(new[] { "Napló", "Jegyzet, emlékeztető" }, egyeb.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Same(f.txtJegyzet, egyeb.SelectedTab.Controls[0]);
            Assert.False(f.txtJegyzet.ReadOnly);
            f.txtJegyzet.Text = "Hétfőn értekezlet";
            // Going back to the log tab and adding a name must not clear the notes text.
            egyeb.SelectedIndex = 0;
            Ui.Nevek(f, "rdoNevOk", "Kovacs");
            Ui.Menu(f, f.mnuJegyzet);
            Assert.Equal("Hétfőn értekezlet", f.txtJegyzet.Text);
        });
        Ui.NincsTobbDialogus();
    }
}
