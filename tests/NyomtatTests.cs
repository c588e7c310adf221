/*
 * Runs each of the eight print layouts, named by the radio button in `rdo`, against one small
 * timetable and checks that the text file named after the sheet contains the expected fragment. It
 * also checks that the shared `CPr.appXL` holds at least one workbook and that no dialog is left
 * unanswered.
 */
using System.IO;
using Xunit;

public class NyomtatTests
{
    [Theory]
    [InlineData("rdoPrLap", "Órarend lapfelépítés", "\tCsoport\t9B\tÓrák: 2\t\t\r\n\t\t\t\t\t\r\n\tHétfő\tKedd\tSzerda\tCsütörtök\tPéntek\r\n1.\t\t\t\t\t\r\n2.\tMatek Kovacs L1\t")]
    [InlineData("rdoPrSor", "Órarend soros felépítés", "\r\n9B\t\tMatek Kovacs L1\tMatek Kovacs L1\t\t")]
    [InlineData("rdoPrTan", "Tantárgyak", "\r\nMatek\tKovacs\t9B\t0\t\t[2]\t[Hétfő-2]\t[L1]\r\n")]
    [InlineData("rdoPrFel", "Tantárgy-felosztás", "\t\t9A\t9B\t\r\n\t\t\t\t\r\nKovacs\tMatek\t1\t2\t3\r\n")]
    [InlineData("rdoPrNev", "Nevek", "Csoportok\t\r\n\t\r\n9A [1]\t9B [2]\r\n")]
    [InlineData("rdoPrKap", "Kapcsolatok", "\r\nLabor\tL1\r\n")]
    [InlineData("rdoPrTilt", "Tiltás", "Csoport\tTiltás\t\r\n\t\t\r\n9A\tKedd 3\tKedd 16\r\n9B\t\t\r\n")]
    [InlineData("rdoPrService", "Service", "\r\n\r\nÓrarend: noname.dralaria ")]
    public void NyolcElrendezesAzExcelbe(string rdo, string lap, string resz)
    {
        Ui.Uj();
        // `File.Delete` does not throw for a missing file, and removing any leftover output makes
        // the assertion read only what this run writes.
        File.Delete(lap + ".txt");
        Ui.Run(f =>
        {
            Ui.Labor(f);
            Ui.Nevek(f, "rdoNevCs", "9A");
            Ui.Tan(f, "Kovacs", "Matek", "9A", "1");
            Ui.Katt(f, f.dgvCs, "9A");
            // Cells (3, 2) and (16, 2) are each marked with the ban menu item; the `rdoPrTilt`
            // case expects them back as "Kedd 3" and "Kedd 16" for 9A.
            Ui.Katt(f, f.dgvRNev, 3, 2);
            Ui.Menu(f, f.mnuRNevTilt);
            Ui.Katt(f, f.dgvRNev, 16, 2);
            Ui.Menu(f, f.mnuRNevTilt);
            Ui.Menu(f, f.mnuNyomtat);
            Ui.Gomb(f, rdo);
            // After the layout, `rdoPrCs` is also selected before confirming, so every layout is
            // printed with that same setting.
            Ui.Gomb(f, "rdoPrCs");
            Ui.Gomb(f, "butPrRendben");
        });
        Assert.Contains(resz, File.ReadAllText(lap + ".txt"));
        Assert.NotEmpty(torvaDex.CPr.appXL.Workbooks);
        Ui.NincsTobbDialogus();
    }
}
