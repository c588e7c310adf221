using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using torvaDex;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the main form as Program does, on its own thread under Application.Run, and hands each
/// test's steps to that thread. Message boxes and file dialogs are answered from a watcher thread,
/// in the order the test queued its answers; one that nobody expected is cancelled and recorded.
/// </summary>
static class Ui
{
    static FormVez form;
    static Thread szal, figyelo;
    static readonly Queue<string> valaszok = new Queue<string>();
    public static readonly List<string> Dialogusok = new List<string>();
    public static readonly List<string> Varatlan = new List<string>();
    const BindingFlags Minden = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static Ui()
    {
        // size.ini, saved timetables and the print's text files go to a folder of this run.
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "orarend-" + Guid.NewGuid().ToString("N"))).FullName);
    }

    /// <summary>Starts the program if it isn't running; a closed form means a new start, as after an exit.</summary>
    public static FormVez Form
    {
        get
        {
            if (form != null && szal.IsAlive) return form;
            // A new start is a new process: the name table of the 2002 import is built again.
            System.Data.DataTable dt = CDb.dsDB.Tables["Nev2002"];
            dt.PrimaryKey = null; dt.Constraints.Clear(); dt.Columns.Clear();
            var kesz = new ManualResetEvent(false);
            Exception hiba = null;
            szal = new Thread(() =>
            {
                try
                {
                    // Mono's X11 driver now and then fails to open the display when its first use is
                    // inside the window system's type initializers; it is made once up front instead.
                    typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")?
                        .GetMethod("GetInstance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(null, null);
                    form = new FormVez(); form.Shown += (s, e) => kesz.Set(); Application.Run(form);
                }
                catch (Exception e) { hiba = e; kesz.Set(); }
            });
            szal.SetApartmentState(ApartmentState.STA);
            szal.IsBackground = true;
            szal.Start();
            Assert.True(kesz.WaitOne(30000), "the main window did not open");
            Assert.Null(hiba);
            // The watcher starts once the window system is up: it reads Application.OpenForms.
            if (figyelo == null) { figyelo = new Thread(Figyel) { IsBackground = true }; figyelo.Start(); }
            return form;
        }
    }

    /// <summary>True when Application.Run has returned, that is, the program has ended.</summary>
    public static bool Vege(int ms = 10000) { return szal.Join(ms); }

    /// <summary>Runs the steps on the window's thread and waits for them, dialogs included.</summary>
    public static void Run(Action<FormVez> lepes)
    {
        FormVez f = Form;
        Exception hiba = null;
        f.Invoke((Action)(() => { try { lepes(f); } catch (Exception e) { hiba = e; } }));
        if (hiba != null) throw new Exception(hiba.Message, hiba);
    }

    /// <summary>A fresh, empty timetable: File→Bezárás without saving.</summary>
    public static void Uj()
    {
        if (CAkt.napDb != 5) { Valasz("Yes"); Run(f => { CAkt.menteni = false; Gomb(f, "rdoNapDb5"); }); }
        Run(f => { CAkt.menteni = false; Menu(f, f.mnuBezaras); CAkt.fileNev = CAkt.initFileNev; });
        lock (valaszok) valaszok.Clear();
        Dialogusok.Clear();
        Varatlan.Clear();
    }

    /// <summary>Queues the answers for the next dialogs: a button's text, or a file name for a file dialog.</summary>
    public static void Valasz(params string[] v)
    {
        lock (valaszok) foreach (string s in v) valaszok.Enqueue(s);
    }

    public static void NincsTobbDialogus()
    {
        lock (valaszok) Assert.Empty(valaszok);
        Assert.Empty(Varatlan);
    }

    public static T Mezo<T>(this FormVez f, string nev)
    {
        return (T)typeof(FormVez).GetField(nev, Minden).GetValue(f);
    }

    static void Hiv(FormVez f, string kezelo, object kuldo)
    {
        try { typeof(FormVez).GetMethod(kezelo, Minden).Invoke(f, new object[] { kuldo, EventArgs.Empty }); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    /// <summary>What a click on a button, radio button, check box or list runs.</summary>
    public static void Gomb(FormVez f, string nev)
    {
        object c = f.Mezo<object>(nev);
        if (c is CheckBox) ((CheckBox)c).Checked = !((CheckBox)c).Checked;
        if (c is RadioButton) ((RadioButton)c).Checked = true;
        Hiv(f, "Button_Click", c);
    }

    public static void Menu(FormVez f, ToolStripItem m) { Hiv(f, "Menu_Click", m); }

    /// <summary>Types into a box and leaves it.</summary>
    public static void Beir(FormVez f, string nev, string szoveg)
    {
        f.Mezo<TextBox>(nev).Text = szoveg;
        Hiv(f, "Text_Leave", f.Mezo<TextBox>(nev));
    }

    /// <summary>A click on a grid cell: the current cell moves there, and the grid's Click follows.</summary>
    public static void Katt(FormVez f, DataGridView g, int sor, int oszlop = 0)
    {
        g.CurrentCell = g[oszlop, sor];
        Hiv(f, "Grid_Click", g);
    }

    /// <summary>Clicks the row of a name or lesson list whose first cell reads so.</summary>
    public static void Katt(FormVez f, DataGridView g, string elso)
    {
        Katt(f, g, Sorok(g).FindIndex(s => s[0].Trim() == elso));
    }

    public static List<string[]> Sorok(DataGridView g)
    {
        return g.Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
    }

    /// <summary>The hours column of a name list's row.</summary>
    public static string Ora(DataGridView g, string nev) { return Sorok(g).Single(s => s[0] == nev)[1].Trim(); }

    public static string Cella(DataGridView g, int sor, int nap) { return Convert.ToString(g[nap + 1, sor].Value); }

    /// <summary>Names by type through the Név tab, as a user types them.</summary>
    public static void Nevek(FormVez f, string rdo, params string[] nevek)
    {
        Gomb(f, rdo);
        foreach (string n in nevek) { f.Mezo<TextBox>("txtNev").Text = n; Gomb(f, "butNevUj"); }
    }

    /// <summary>A lesson from a clicked teacher, subject and group, and an hours pattern.</summary>
    public static void Tan(FormVez f, string ok, string ta, string cs, string orak)
    {
        Katt(f, f.dgvOk, ok);
        Katt(f, f.dgvTa, ta);
        Katt(f, f.dgvCs, cs);
        f.Mezo<TextBox>("txtTanOraSzam").Text = orak;
        Gomb(f, "butTanUj");
    }

    /// <summary>
    /// Teacher Kovacs, subject Matek, group 9B, room type Labor linked with room L1, and a 2-hour
    /// lesson of type Labor placed on Monday at period 2 (Tantárgy→Elhelyez).
    /// </summary>
    public static void Labor(FormVez f)
    {
        Nevek(f, "rdoNevOk", "Kovacs");
        Nevek(f, "rdoNevTa", "Matek");
        Nevek(f, "rdoNevCs", "9B");
        Nevek(f, "rdoNevHt", "Labor");
        Nevek(f, "rdoNevHe", "L1");
        Katt(f, f.dgvHt, "Labor");
        Katt(f, f.dgvHe, "L1");
        Gomb(f, "butKapUj");
        Tan(f, "Kovacs", "Matek", "9B", "2");
        Katt(f, f.dgvHt, "Labor");
        Katt(f, f.dgvTan, 0);
        Katt(f, f.dgvOra, 0);
        Menu(f, f.mnuHtForgat);
        Elhelyez(f, "0", 0, 2, 0);
    }

    /// <summary>Places an hour of the lesson in the given row at a cell of Órarend-Tan (Tantárgy→Elhelyez).</summary>
    public static void Elhelyez(FormVez f, string tan, int ora, int sor, int nap)
    {
        Katt(f, f.dgvTan, tan);
        Katt(f, f.dgvOra, ora);
        Katt(f, f.dgvRTan, sor, nap + 1);
        Menu(f, f.mnuElhFix);
    }

    static void Figyel()
    {
        var kesz = new HashSet<Form>();
        while (true)
        {
            Thread.Sleep(40);
            Form[] nyitott;
            try { nyitott = Application.OpenForms.Cast<Form>().ToArray(); } catch { continue; }
            foreach (Form d in nyitott)
            {
                if (d is FormVez || kesz.Contains(d) || !d.Visible) continue;
                kesz.Add(d);
                string v = null;
                lock (valaszok) if (valaszok.Count > 0) v = valaszok.Dequeue();
                FieldInfo fi = d.GetType().GetField("msgbox_text", Minden);
                string szoveg = d.Text + ": " + (fi != null ? fi.GetValue(d) : string.Join("|", Osszes(d).OfType<Label>().Select(l => l.Text)));
                lock (Dialogusok) Dialogusok.Add(szoveg);
                if (v == null) { Varatlan.Add(szoveg); v = "Cancel"; }
                string valasz = v;
                // A file dialog fills its file name box after it shows: the answer waits for that.
                if (fi == null) Thread.Sleep(300);
                d.BeginInvoke((Action)(() => Nyom(d, valasz)));
            }
        }
    }

    static void Nyom(Form d, string v)
    {
        List<Control> cs = Osszes(d).ToList();
        if (v.Contains("/"))
        {
            foreach (ComboBox c in cs.OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList)) c.Text = v;
            v = cs.OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open";
        }
        Button gomb = cs.OfType<Button>().FirstOrDefault(b => b.Text == v)
            ?? cs.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel" || b.Text == "No" || b.Text == "OK");
        if (gomb != null) gomb.PerformClick(); else d.Close();
    }

    static IEnumerable<Control> Osszes(Control c)
    {
        foreach (Control x in c.Controls) { yield return x; foreach (Control y in Osszes(x)) yield return y; }
    }
}
