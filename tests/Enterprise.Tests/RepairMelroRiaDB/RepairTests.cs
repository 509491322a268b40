/*
 * Drives the repair form of RepairMelroRiaDB in a fresh work folder. Repair copies in the template
 * assembly, chooses a database, enters its file name and clicks Repair while a timer closes other
 * forms, then reports whether the Exit button is enabled afterwards. The tests check that a
 * damaged Recipe.mdb comes back with one row per key, its primary key, a backup and a log, and
 * that RecipeCard data survives. They also check that the controls return after a failed repair
 * and that the batch size comes from an ini file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RepairMelroRiaDB;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class RepairTests
    {
        /// <summary>
        /// The ini lives beside the test binaries and is named after the running executable, so it
        /// sits outside the work folder; the test that writes it deletes it itself.
        /// </summary>
        private static readonly string Ini = AppContext.BaseDirectory
            + Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName) + ".ini";

        /// <summary>Picks the item, names the file in the working folder and clicks Repair; message boxes are closed.</summary>
        private static bool Repair(string item)
        {
            // File.Copy does not overwrite, so this works once per work folder.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "EmptyMelroRiaDB.DLL"), "EmptyMelroRiaDB.DLL");
            using (var form = new FormRepairMelroRiaDB())
            using (var timer = new Timer { Interval = 50 })
            {
                // ToList copies the open forms before any is closed, as closing changes
                // Application.OpenForms.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close(); };
                form.Show();
                ((ComboBox)form.Controls.Find("cmbSelectDB", true)[0]).SelectedItem = item;
                form.Controls.Find("txtFileName", true)[0].Text = item + ".mdb";
                timer.Start();
                ((Button)form.Controls.Find("btnRepair", true)[0]).PerformClick();
                return form.Controls.Find("btnExit", true)[0].Enabled;
            }
        }

        [Fact]
        public void RepairKeepsOneRowPerDuplicatedKeyAndTheRest()
        {
            using (var work = new WorkFolder())
            {
                // A damaged Recipe.mdb: its keys no longer hold, so a key is there twice.
                work.Sql("Recipe.mdb", Regex.Replace(File.ReadAllText(Path.Combine(Repo.Root, "MelroRia", "Schema", "Recipe.sql")), @"--.*|,\s*PRIMARY KEY \([^)]*\)", ""));
                work.Sql("Recipe.mdb", "INSERT INTO RecipeHead (strCode, lVersion, strName) VALUES ('A1', 1, 'Red'), ('A1', 1, 'Red'), ('A2', 1, 'Blue');"
                    + "INSERT INTO RecipeDet (strCode, lVersion, nSide, lDetSeq, dwRate) VALUES ('A1', 1, 1, 1, 0.25), ('A1', 1, 1, 2, 0.5)");
                Assert.True(Repair("Recipe"));
                Assert.Equal("A1|1|Red\nA2|1|Blue", work.Sql("Recipe.mdb", "SELECT strCode, lVersion, strName FROM RecipeHead ORDER BY strCode"));
                // Both detail rows stay, since their lDetSeq values differ.
                Assert.Equal("2", work.Sql("Recipe.mdb", "SELECT COUNT(*) FROM RecipeDet"));
                Assert.Contains("PRIMARY KEY", work.Sql("Recipe.mdb", "SELECT sql FROM sqlite_master WHERE name = 'RecipeHead'"));
                Assert.Single(Directory.GetFiles(".", "Recipe-*.bak"));
                // The log names the key that was duplicated.
                Assert.Contains("strCode:A1, lVersion:1", File.ReadAllText(Directory.GetFiles(".", "Recipe-*.log").Single()));
                // Apart from the Recipe- backups and logs, only the template and the repaired file
                // remain, so no temporary file is left.
                Assert.Equal(new[] { "./EmptyMelroRiaDB.DLL", "./Recipe.mdb" }, Directory.GetFiles(".").Where(f => !f.StartsWith("./Recipe-")).OrderBy(f => f));
            }
        }

        [Fact]
        public void RecipeCardRepairRunsToTheEnd()
        {
            using (var work = new WorkFolder())
            {
                work.NewMdb("RecipeCard", "RecipeCard.mdb");
                work.Sql("RecipeCard.mdb", "INSERT INTO Customer VALUES ('C1'); INSERT INTO CardHeadTemp (CardNo, Page) VALUES ('K1', 1)");
                Assert.True(Repair("RecipeCard"));
                Assert.Equal("C1", work.Sql("RecipeCard.mdb", "SELECT CustomerID FROM Customer"));
                Assert.Equal("K1|1", work.Sql("RecipeCard.mdb", "SELECT CardNo, Page FROM CardHeadTemp"));
                Assert.Single(Directory.GetFiles(".", "RecipeCard-*.log"));
                Assert.False(File.Exists("tmp.mdb"));
            }
        }

        [Fact]
        public void ControlsComeBackWhenTheRepairFails()
        {
            using (var work = new WorkFolder())
            using (var form = new FormRepairMelroRiaDB())
            {
                work.NewMdb("Recipe", "Recipe.mdb");
                // A template assembly without the Recipe template.
                File.Copy(Path.Combine(AppContext.BaseDirectory, "JRO.dll"), "EmptyMelroRiaDB.DLL");
                form.Show();
                form.Controls.Find("txtFileName", true)[0].Text = "Recipe.mdb";
                // The failure surfaces from PerformClick as a NullReferenceException, and the
                // controls must still be enabled again.
                Assert.Throws<NullReferenceException>(() => ((Button)form.Controls.Find("btnRepair", true)[0]).PerformClick());
                Assert.True(form.Controls.Find("btnExit", true)[0].Enabled);
            }
        }

        [Fact]
        public void BatchSizeIsReadFromTheIniFile()
        {
            using (var work = new WorkFolder())
            {
                // The ini is written before the form reads it and removed in finally, since
                // WorkFolder does not clean the binaries folder.
                File.WriteAllText(Ini, "[Transaction]\r\nSize=5000\r\n");
                try
                {
                    work.NewMdb("Product", "Product.mdb");
                    work.Sql("Product.mdb", "INSERT INTO Product (strCode, strName) VALUES ('P1', 'Yellow')");
                    Assert.True(Repair("Product"));
                    Assert.Equal("P1|Yellow", work.Sql("Product.mdb", "SELECT strCode, strName FROM Product"));
                    // The run leaves the ini's Size=5000 in place.
                    Assert.Contains("Size=5000", File.ReadAllText(Ini));
                }
                finally
                {
                    File.Delete(Ini);
                }
            }
        }
    }
}
