using System.Windows.Forms;
using Xunit;
using torvaDex;

public class FileTests
{
    [Fact]
    public void KilepesEgyKerdessel()
    {
        Ui.Uj();
        Ui.Valasz("Cancel", "No");
        Ui.Run(f => { Ui.Nevek(f, "rdoNevOk", "Kovacs"); Ui.Menu(f, f.mnuKilep); });
        Assert.False(Ui.Vege(1000));
        Assert.Single(Ui.Dialogusok);
        Ui.Run(f => Ui.Menu(f, f.mnuKilep));
        Assert.True(Ui.Vege());
        Assert.Equal(2, Ui.Dialogusok.Count);
        Assert.StartsWith("Kérem, válaszoljon!: Kéri az adatállomány lemezre mentését?", Ui.Dialogusok[1]);

        Ui.Uj();
        Ui.Valasz("No", "Yes");
        Ui.Run(f => Ui.Menu(f, f.mnuKilep));
        Assert.False(Ui.Vege(1000));
        Ui.Run(f => f.Close());
        Assert.True(Ui.Vege());
        Assert.Equal(new[] { "Kérem, válaszoljon!: Kilép az órarend programból", "Kérem, válaszoljon!: Kilép az órarend programból" }, Ui.Dialogusok);
        Ui.NincsTobbDialogus();
    }
}
