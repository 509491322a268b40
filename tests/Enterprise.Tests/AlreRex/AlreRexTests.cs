/*
 * Drives the AlreRex forms headlessly against databases and an ini file that Data writes through
 * WorkFolder, and checks the grids, the saved bottle sources and the printed PDF. Private event
 * handlers are called by reflection through Call. Modal dialogs are answered by OnDialog, whose
 * WinForms timer polls the open forms from inside the dialog's own message loop. Tests that
 * compare decimals wrap themselves in Comma so numbers are written as "0,500". The database rows
 * are the ones the worked numbers in the comments use: weight = target weight × bottle
 * concentration / source concentration.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AlreRex;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these never run alongside other
    /// classes in the "cwd" collection.
    /// </summary>
    [Collection("cwd")]
    public class AlreRexTests
    {
        const string M1 = @"D:\MelroRia\Data\M1\Solution.mdb";
        /// <summary>
        /// Each VALUES tuple below follows this order: bottle, product, concentration, unit base,
        /// maximum make weight, source machine, source bottle.
        /// </summary>
        const string Columns = "INSERT INTO Solution (lBottNo, strProdCode, dwConc, nConcUnitBase, dwMaxMakeWt, lDiluteFromMachine, lDiluteFromBottle) VALUES ";

        /// <summary>Workstation on drive D, password "Dye7"; machines 1 and 64; optimise range 10 to 60 over both.</summary>
        static void Data(WorkFolder work)
        {
            work.Sql(work.NewMdb("User", @"C:\MelroRia\User\User.mdb"), "INSERT INTO [User] VALUES (1, 1, 'D', 'Dye7')");
            // Bottle 3 gets a NULL source, and bottle 4 draws from machine 64's bottle 10 at 5 %.
            work.Sql(work.NewMdb("Solution", M1), Columns + "(1,'RED',0.1,0,500,0,0),(2,'RED',1,0,500,1,0),(3,'BLUE',0.5,1,1000,NULL,NULL),(4,'RED',0.02,0,500,64,10)");
            // Machine 64 holds the stronger bottles 10 (5 %) and 11 (2 %) of RED and 12 (10) of
            // BLUE, which the picker and the optimiser offer as sources.
            work.Sql(work.NewMdb("Solution", @"D:\MelroRia\Data\M64\Solution.mdb"), Columns + "(10,'RED',5,0,1000,0,0),(11,'RED',2,0,1000,0,0),(12,'BLUE',10,1,1000,0,0)");
            // Both machines are switched on for optimising, with the range 10 to 60. Lines end in
            // "\n" only.
            File.WriteAllText(@"C:\MelroRia\Profile\Dilute.ini", "[DILUTE]\nM64=1\nM1=1\nDiluteFrom=10\nDiluteTo=60\n");
        }

        /// <summary>
        /// The grid is already filled when this returns, so Data has to run before the form is
        /// created and shown.
        /// </summary>
        static Form_Main Start(WorkFolder work)
        {
            Data(work);
            var form = new Form_Main();
            form.Show();
            return form;
        }

        /// <summary>
        /// Joins the chosen cells of one row with single spaces. Convert.ToString turns null and
        /// DBNull into "", which is why some expected strings carry empty fields.
        /// </summary>
        static string Row(RowsCollection rows, int row, params int[] cells)
        {
            return string.Join(" ", cells.Select(c => Convert.ToString(rows[row].Cells[c].Value)));
        }

        static string Sources(WorkFolder work)
        {
            // In SQLite, || with a NULL operand yields NULL and group_concat skips NULLs, so a
            // bottle whose source is still NULL would drop out of this list entirely.
            return work.Sql(M1, "SELECT group_concat(lBottNo || ':' || lDiluteFromMachine || '/' || lDiluteFromBottle, ' ') FROM Solution");
        }

        static void Call(object form, string method, params object[] args)
        {
            // Reflection wraps any exception thrown by the handler in a TargetInvocationException,
            // so a failing handler fails the test.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static void Activate(UltraGrid grid, int row)
        {
            // The grid's first child control is the DataGridView whose current cell decides the
            // active row the form's handlers act on.
            var view = (DataGridView)grid.Controls[0];
            view.CurrentCell = view[0, row];
        }

        /// <summary>Runs <paramref name="action"/> on the first shown form that <paramref name="which"/> picks, while <paramref name="start"/> waits for it.</summary>
        static void OnDialog(Func<Form, bool> which, Action<Form> action, Action start)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while start() is blocked
            // in a modal dialog's loop. It stops at the first match, so the action runs once. If
            // no dialog ever appears, the timer is disposed when start returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Hidden forms are skipped, so a dialog that has already closed is not picked
                    // again.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                    if (dialog == null) return;
                    timer.Stop();
                    action(dialog);
                };
                timer.Start();
                start();
            }
        }

        /// <summary>A culture that writes decimals with a comma, on the test's thread until disposed.</summary>
        sealed class Comma : IDisposable
        {
            /// <summary>
            /// Field initialisers run before the constructor body, so the original culture is saved
            /// before de-DE replaces it.
            /// </summary>
            readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            public Comma() { Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); }
            public void Dispose() { Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>Double-clicks the bottle in <paramref name="row"/>, returns what the picker lists and clicks row <paramref name="choose"/> (none if -1) before OK.</summary>
        static string Pick(Form_Main form, int row, int choose)
        {
            string listed = null;
            Activate(form.ugrd_Solution, row);
            OnDialog(f => f is Form_DiluteFrom, dialog =>
            {
                // The listed columns are 0, 1, 2 and 5: index, machine, bottle and weight.
                UltraGrid grid = ((Form_DiluteFrom)dialog).ugrd_DiluteFrom;
                listed = string.Join(", ", Enumerable.Range(0, grid.Rows.Count).Select(i => Row(grid.Rows, i, 0, 1, 2, 5)));
                if (choose >= 0)
                {
                    Activate(grid, choose);
                    // The click handler takes the picker's active row as the choice, so the row is
                    // activated first.
                    Call(dialog, "ugrd_DiluteFrom_MouseClick", null, null);
                }
                // Setting DialogResult on a modal form closes it, which lets the double-click
                // handler go on and save.
                dialog.DialogResult = DialogResult.OK;
            }, () => Call(form, "ugrdSolution_DoubleClickRow", null, null));
            return listed;
        }

        [Fact]
        public void LoadShowsTheBottlesOfMachine1AndWhereTheyAreDilutedFrom()
        {
            using (var work = new WorkFolder())
            using (Form_Main form = Start(work))
            {
                // Only machine 1's four bottles are loaded, even though machine 64's database also
                // has rows.
                Assert.Equal(4, form.ugrd_Solution.Rows.Count);
                Assert.Equal("1 RED 1 0.10000 % 500 0 0 -----", Row(form.ugrd_Solution.Rows, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8));
                // Machine 1 bottle 0: target x conc / 100; machine 64 bottle 10 (5 %): 500 x 0.02 % / 5 %.
                Assert.Equal("1 0 5.000", Row(form.ugrd_Solution.Rows, 1, 6, 7, 8));
                // Bottle 3 has unit base 1, which is shown as g/l, and its NULL source is shown as
                // machine 0, bottle 0.
                Assert.Equal("g/l 0 0 -----", Row(form.ugrd_Solution.Rows, 2, 4, 6, 7, 8));
                // Bottle 4: 500 × 0.02 % / 5 % = 2.000.
                Assert.Equal("64 10 2.000", Row(form.ugrd_Solution.Rows, 3, 6, 7, 8));
                // The empty source of bottle 3 is written back as numbers.
                Assert.Equal("1:0/0 2:1/0 3:0/0 4:64/10", Sources(work));
                // A source bottle that is gone gives no weight from bottle 10, read just before.
                work.Sql(M1, Columns + "(5,'RED',0.2,0,500,64,99)");
                // The reload handler rereads the database, so the bottle inserted above becomes
                // row 4.
                Call(form, "btn_Reload_SolutionInfo_Click", null, EventArgs.Empty);
                // Formatting infinity with the same "f3" format and the thread's culture keeps the
                // expectation independent of how the culture writes infinity.
                Assert.Equal(string.Format("{0:f3}", double.PositiveInfinity), Row(form.ugrd_Solution.Rows, 4, 8));
            }
        }

        [Fact]
        public void PickerListsStrongerBottlesOfBothMachinesAndSavesTheChoice()
        {
            using (new Comma())
            using (var work = new WorkFolder())
            using (Form_Main form = Start(work))
            {
                // Bottle 1 (0.1 %, 500) gets: machine 1 bottle 0 = 500 × 0.1 / 100 = 0,5; bottle 2
                // = 500 × 0.1 / 1 = 50; machine 64 bottle 10 = 10; bottle 11 = 25. Row 0 has no
                // source and no weight. Choosing row 4 picks machine 64 bottle 11.
                Assert.Equal("1 0 0 , 2 1 0 0,500, 3 1 2 50,000, 4 64 10 10,000, 5 64 11 25,000", Pick(form, 0, 4));
                Assert.Equal("1:64/11 2:1/0 3:0/0 4:64/10", Sources(work));
                // The new choice also shows at once in the grid, as 500 × 0.1 / 2 = 25.
                Assert.Equal("64 11 25", Row(form.ugrd_Solution.Rows, 0, 6, 7, 8));
                // OK without a click keeps the previous source.
                Pick(form, 3, -1);
                Assert.Equal("1:64/11 2:1/0 3:0/0 4:64/10", Sources(work));
                Assert.Equal("64 10 2", Row(form.ugrd_Solution.Rows, 3, 6, 7, 8));
            }
        }

        [Fact]
        public void AutoOptimiseProposesTheFirstCandidateInRangeWithoutSaving()
        {
            using (new Comma())
            using (var work = new WorkFolder())
            using (Form_Main form = Start(work))
            {
                // Bottle 1 takes machine 64 bottle 10 (500 × 0.1 / 5 = 10). Bottle 3 takes bottle
                // 12 (1000 × 0.5 / 10 = 50). Bottle 4 finds nothing in range on machine 64 (2 and
                // 5) and takes machine 1 bottle 2 (500 × 0.02 / 1 = 10).
                Call(form, "btn_DiluteOptimize_Click", null, EventArgs.Empty);
                // Machine 64 first, then machine 1; bottle 2's candidates give 100 and 250, outside 10 to 60.
                Assert.Equal("64 10 10", Row(form.ugrd_Solution.Rows, 0, 6, 7, 8));
                Assert.Equal("0 0 0", Row(form.ugrd_Solution.Rows, 1, 6, 7, 8));
                Assert.Equal("64 12 50", Row(form.ugrd_Solution.Rows, 2, 6, 7, 8));
                Assert.Equal("1 2 10", Row(form.ugrd_Solution.Rows, 3, 6, 7, 8));
                // The proposals only change the grid; the database keeps the sources written at
                // load.
                Assert.Equal("1:0/0 2:1/0 3:0/0 4:64/10", Sources(work));
            }
        }

        [Fact]
        public void OptimiseInfoRefusesARangeThatIsNoNumberAndSavesNothing()
        {
            using (var work = new WorkFolder())
            using (var dialog = new Form_DiluteOptimizeInfo { SetPath = @"D:\MelroRia\Data\" })
            {
                Data(work);
                dialog.Show();
                ((TextBox)typeof(Form_DiluteOptimizeInfo).GetField("tb_From", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "";
                // The dialog's controls are private fields, so they are reached by reflection.
                var ok = (Button)typeof(Form_DiluteOptimizeInfo).GetField("btn_OK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // The refusal's message box is closed as it shows.
                OnDialog(f => f.GetType().Assembly != dialog.GetType().Assembly, message => message.Close(), () => ok.PerformClick());
                // A refused OK leaves DialogResult at None, so the dialog stays open.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Contains("DiluteFrom=10", File.ReadAllText(@"C:\MelroRia\Profile\Dilute.ini"));
            }
        }

        [Fact]
        public void PasswordDialogRefusesAWrongPasswordAndTakesTheWorkstations()
        {
            using (var work = new WorkFolder())
            using (var dialog = new Form_Password())
            {
                Data(work);
                dialog.Show();
                var box = (TextBox)typeof(Form_Password).GetField("tb_Password", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // The stored password is "Dye7", so this differs only in case and is refused.
                box.Text = "dye7";
                // The refusal's message box is closed as it shows.
                OnDialog(f => f.GetType().Assembly != dialog.GetType().Assembly, message => message.Close(), () => Call(dialog, "tb_Password_KeyUp", box, new KeyEventArgs(Keys.Return)));
                Assert.False(dialog.Password);
                Assert.True(dialog.Visible);
                box.Text = "Dye7";
                Call(dialog, "tb_Password_KeyUp", box, new KeyEventArgs(Keys.Return));
                Assert.True(dialog.Password);
                // A correct password hides the dialog and sets Password.
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void PrintingSendsThePathAndEveryBottleToThePrinter()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the folder are remembered, so only the PDF this print creates is
            // examined.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            using (var work = new WorkFolder())
            using (Form_Main form = Start(work))
            {
                Call(form, "printingToolStripMenuItem_Click", null, EventArgs.Empty);
                // The print grid's root row carries the database path, and its first child band
                // holds one row per bottle.
                Assert.Equal(M1, form.ugrd_Print.Rows[0].Cells[0].Value);
                RowsCollection bottles = form.ugrd_Print.Rows[0].ChildBands[0].Rows;
                Assert.Equal(4, bottles.Count);
                Assert.Equal("M1 4 RED 0.02000 % 500 64 10", Row(bottles, 3, 0, 1, 2, 3, 4, 5, 6, 7));
            }
            string pdf = null;
            byte[] bytes = null;
            // The PDF is written after the handler returns, so the folder is polled every 500 ms
            // for up to 30 s until the file ends with the "%%EOF" trailer.
            for (int i = 0; i < 60 && (pdf == null || !pdf.Contains("%%EOF")); i++, Thread.Sleep(500))
            {
                string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
                bytes = file == null ? null : File.ReadAllBytes(file);
                pdf = bytes == null ? null : Encoding.ASCII.GetString(bytes);
            }
            Assert.Contains("%%EOF", pdf);
            // The page's text is the strings of the first stream (deflated after a 2-byte header): the last bottle
            // is printed up to its source machine and bottle.
            int start = pdf.IndexOf("stream\n") + 9;
            // The 7 characters of "stream\n" plus the 2-byte header make the offset 9, because
            // DeflateStream reads raw deflate data only. The PDF's text strings sit in parentheses
            // and are joined without separators, so the cells run together.
            using (var page = new StreamReader(new DeflateStream(new MemoryStream(bytes, start, bytes.Length - start), CompressionMode.Decompress)))
                Assert.Contains("M14RED0.02000%5006410", string.Concat(Regex.Matches(page.ReadToEnd(), @"\((.*?)\)").Cast<Match>().Select(m => m.Groups[1].Value)));
        }

        [Fact]
        public void SelectsAComboItemByIdPastTheFiftieth()
        {
            using (var form = new Form())
            {
                var combo = new ComboBox();
                form.Controls.Add(combo);
                combo.Items.Add("None");
                for (int i = 1; i <= 60; i++) combo.Items.Add(i + " - Water");
                // Item index equals id here because "None" sits at index 0, so id 57 must select
                // "57 - Water".
                new Class_Invoke().cb_InvokeSelectIndexPos(form, combo, 57);
                Assert.Equal("57 - Water", combo.Text);
            }
        }
    }
}
