/*
 * Checks the main window at start and the about dialog. The first test compares the top menu, the
 * five name grids and the three week grids as the form opens.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using torvaDex;

public class IndulasTests
{
    [Fact]
    public void FoAblakANevlistakkalEsAzOrarendekkel()
    {
        Ui.Run(f =>
        {
            Assert.Equal(new[] { "File", "Tantárgy", "Név", "Keres", "Ablak", "Súgó" },
                f.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(m => m.Text));
            foreach (DataGridView g in new[] { f.dgvOk, f.dgvTa, f.dgvCs, f.dgvHt, f.dgvHe })
                Assert.True(g.Visible && g.ColumnCount == 3);
            foreach (DataGridView g in new[] { f.dgvRNev, f.dgvRTan, f.dgvRSta })
            {
                // Each week grid has 17 rows numbered 0 to 16 in its label column. Its visible day
                // columns are named by CStr.NapTxt for every day index below napDb.
                Assert.Equal(17, g.RowCount);
                Assert.Equal("16", g[0, 16].Value);
                Assert.Equal(Enumerable.Range(0, CAkt.napDb).Select(CStr.NapTxt),
                    g.Columns.Cast<DataGridViewColumn>().Skip(1).Where(c => c.Visible).Select(c => c.Name));
            }
            Assert.Equal("Hétfő", f.dgvRNev.Columns[1].Name);
        });
    }

    [Fact]
    public void Nevjegy()
    {
        Ui.Uj();
        // The about dialog is answered once, and its full text is compared.
        Ui.Valasz("Rendben");
        Ui.Run(f => Ui.Menu(f, f.mnuVerzio));
        Assert.Equal(new[] { "Névjegy: Órarendkészítő program|Verzió: 6.1.5|Mintaceg Tel: 00 000000; 00 0000000\r\ne-cím: info@mintaceg.example|Jogos felhasználó: **********" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }
}
