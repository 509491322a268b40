/*
 * Checks BralaTia's calibration-time grid: 55 valve rows built from defaults, Timebase.ini and the
 * stored COEFFCALTIME rows. The tests also cover saving, the rule that times must fall, and the
 * range dialog. The Load handler is called by reflection without showing the form, and dialogs are
 * answered from a WinForms timer that ticks inside their modal loop. Grid cells hold strings:
 * column 0 is the kind, column 1 the valve and columns 2 to 9 times 1 to 8.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTia;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class CalibrationTimeTests
    {
        const string Coeff = @"C:\MelroRia\Data\M1\Coeff128.mdb";

        /// <summary>Coeff128.mdb holds valve 3 only; Timebase.ini gives the water defaults 1 and 8.</summary>
        static Form_Main Load(WorkFolder work)
        {
            work.NewMdb("Coeff128", Coeff);
            // Valve 3's eight times fall from 900 to 200, so the stored row passes the falling
            // check.
            work.Sql(Coeff, "INSERT INTO COEFFCALTIME VALUES (3, 900, 800, 700, 600, 500, 400, 300, 200)");
            // The [WATER] keys 1 and 8 override only the first and last default times of the water
            // valves.
            File.WriteAllText(@"C:\MelroRia\Profile\Timebase.ini", "[WATER]\r\n1=4100\r\n8=35\r\n");
            var form = new Form_Main();
            Call(form, "Form_Main_Load", null, EventArgs.Empty);
            return form;
        }

        static object Call(Form_Main form, string name, params object[] args)
        {
            return typeof(Form_Main).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        static object Cell(Form_Main form, int row, int col)
        {
            return form.ugrd_CalibrationTime.Rows[row].Cells[col].Value;
        }

        [Fact]
        public void StoredRowsOverrideTheDefaultsFromTimebaseIni()
        {
            using (var work = new WorkFolder())
            using (var form = Load(work))
            {
                Assert.Equal(55, form.ugrd_CalibrationTime.Rows.Count);
                // Row 2 shows valve 3's stored times; row 0, valve 1, keeps the defaults 2000 and
                // 10.
                Assert.Equal(new object[] { "Dye", "3", "900", "200" }, new[] { 0, 1, 2, 9 }.Select(c => Cell(form, 2, c)));
                Assert.Equal(new object[] { "Dye", "1", "2000", "10" }, new[] { 0, 1, 2, 9 }.Select(c => Cell(form, 0, c)));
                // Water valve 52 takes 4100 and 35 from the ini, and keeps the default 2000 for
                // time 2.
                Assert.Equal(new object[] { "Water", "52", "4100", "2000", "35" }, new[] { 0, 1, 2, 3, 9 }.Select(c => Cell(form, 51, c)));
                Assert.Equal(new object[] { "Paste", "202", "6000" }, new[] { 0, 1, 2 }.Select(c => Cell(form, 54, c)));
            }
        }

        [Fact]
        public void AMissingDatabaseIsToldAndLeavesAnEmptyGridThatSaveAndRangeLeaveAlone()
        {
            using (var work = new WorkFolder())
            using (var form = new Form_Main())
            using (var timer = new Timer { Interval = 50 })
            {
                string told = null;
                timer.Tick += (s, e) =>
                {
                    // The message box is the only visible form outside BralaTia's assembly; its
                    // caption is kept before closing it.
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Assembly != typeof(Form_Main).Assembly);
                    if (message == null) return;
                    timer.Stop();
                    told = message.Text;
                    message.Close();
                };
                timer.Start();
                Call(form, "Form_Main_Load", null, EventArgs.Empty);
                Assert.Equal("Form Set Calibration", told);
                Assert.Equal(0, form.ugrd_CalibrationTime.Rows.Count);
                // With no rows and no database, neither Save nor Range may throw.
                Call(form, "btn_Save_Click", null, EventArgs.Empty);
                Call(form, "btn_Range_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void SaveWritesEveryValveAndTheChangedTime()
        {
            using (var work = new WorkFolder())
            using (var form = Load(work))
            {
                // 850 still lies between valve 3's 900 and 700, so the check passes.
                form.ugrd_CalibrationTime.Rows[2].Cells[3].Value = 850;
                Call(form, "btn_Save_Click", null, EventArgs.Empty);
                // Save writes all 55 valves, not only the changed one, so the count grows from 1
                // to 55.
                Assert.Equal("55", work.Sql(Coeff, "SELECT COUNT(*) FROM COEFFCALTIME"));
                Assert.Equal("900|850|700", work.Sql(Coeff, "SELECT CalTime1, CalTime2, CalTime3 FROM COEFFCALTIME WHERE nValveNo = 3"));
                Assert.Equal("6000|200", work.Sql(Coeff, "SELECT CalTime1, CalTime8 FROM COEFFCALTIME WHERE nValveNo = 202"));
            }
        }

        [Fact]
        public void SaveIsRefusedWhenTheTimesDoNotFall()
        {
            using (var work = new WorkFolder())
            using (var form = Load(work))
            {
                // Time 3 now equals time 2 (800), and equal times count as not falling.
                form.ugrd_CalibrationTime.Rows[2].Cells[4].Value = 800;
                Assert.False((bool)Call(form, "CheckTimebaseCorrect"));
                Call(form, "Do_Save");
                // The refused save leaves only the original row in the database.
                Assert.Equal("1", work.Sql(Coeff, "SELECT COUNT(*) FROM COEFFCALTIME"));
                // The time before the offending one is marked red.
                Assert.Equal(Color.Red, form.ugrd_CalibrationTime.Rows[2].Cells[3].Appearance.ForeColor);
            }
        }

        [Fact]
        public void RangeFillsTheBlockFromTheActiveValve()
        {
            using (var work = new WorkFolder())
            using (var form = Load(work))
            {
                // Row 0 (valve 1) is active after loading, so the block offered is valves 1..6.
                Range_Stru offered = new Range_Stru();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form_Range dialog = Application.OpenForms.OfType<Form_Range>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    // offered keeps what the form offered: its first section is still expected to
                    // be 2000 after nSection is replaced for the reply.
                    offered = dialog.Range;
                    Range_Stru range = dialog.Range;
                    range.nSection = new[] { 1900, 950, 480, 240, 115, 55, 25, 8 };
                    dialog.Range = range;
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                Call(form, "btn_Range_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1, 6, 2000, 10 }, new[] { offered.nFrom, offered.nTo, offered.nSection[0], offered.nSection[7] });
                // Valves 1 to 6 take 1900 as time 1; valve 7, outside the block, keeps 2000.
                Assert.Equal(new object[] { "1900", "1900", "1900", "2000" }, new[] { 0, 2, 5, 6 }.Select(r => Cell(form, r, 2)));
                Assert.Equal(new object[] { "8", "10" }, new[] { 5, 6 }.Select(r => Cell(form, r, 9)));
                Assert.Equal(Color.Red, form.ugrd_CalibrationTime.Rows[2].Cells[2].Appearance.ForeColor);
            }
        }
    }
}
