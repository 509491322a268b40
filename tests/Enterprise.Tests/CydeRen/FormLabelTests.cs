/*
 * Prints recipe labels through FormLabel against databases that WorkFolder creates at mapped
 * paths, and checks the message PrintLabel returns. Recipe seeds one recipe head with two detail
 * lines and the product names those lines refer to, taking the head's last value from dispFlag.
 * Print then asks for version 1 of a code on A5 paper and a named printer. The first test also
 * waits for the printed PDF to appear. The other two tests pass a printer name that does not
 * exist, so they can pass only if a message comes back without an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CydeRen;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class FormLabelTests
    {
        // cups-pdf writes each job of this user to ~/PDF.
        private static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// The head row's final value is dispFlag: the tests use 2 for a recipe that prints and 4
        /// for one that prints no labels. Each detail line names a product code that the Product
        /// table gives a name to.
        /// </summary>
        private static void Recipe(WorkFolder work, string code, int dispFlag)
        {
            work.NewMdb("User", @"C:\MelroRia\User\User.mdb");
            string recipe = work.NewMdb("Recipe", @"C:\MelroRia\Data\M1\Recipe.mdb");
            string product = work.NewMdb("Product", @"C:\MelroRia\Data\Product.mdb");
            work.Sql(recipe, "INSERT INTO RecipeHead VALUES ('" + code + "', 1, 'Navy', 'COT', 'Ann', 'ACME', 10, 10, 100, '2024-05-06 07:08:09', 1.5, '', '', '', 0, 'P7', 50, " + dispFlag + ");"
                + "INSERT INTO RecipeDet VALUES ('" + code + "', 1, 0, 1, 0, 12, 'BL01', 1.25, '%', 1.25, 100, 1.26);"
                + "INSERT INTO RecipeDet VALUES ('" + code + "', 1, 0, 2, 0, 15, 'YE02', 0.5, '%', 0.5, 100, 0.49)");
            work.Sql(product, "INSERT INTO Product (strCode, strName) VALUES ('BL01', 'Blue 01'), ('YE02', 'Yellow 02')");
        }

        /// <summary>
        /// Print-out type 1 on A5 paper; the form is disposed as soon as the message comes back.
        /// </summary>
        private static string Print(string code, string printer)
        {
            var query = new RecipeQueryObject { strCode = code, lVersion = 1 };
            using (var form = new FormLabel())
                return form.PrintLabel(query, new ValbetorParameter { nDispPrintOutType = 1, strPaperSizeName = "A5" }, printer);
        }

        [Fact]
        public void PrintsARecipeWithTwoLinesToThePdfPrinter()
        {
            using (var work = new WorkFolder())
            {
                Recipe(work, "R100", 2);
                // Files already in the PDF folder are remembered, so only a file made by this job
                // counts.
                string[] before = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder) : new string[0];
                Assert.Equal("Recipe R100 version 1 printed on PDF.", Print("R100", "PDF"));
                string pdf = null;
                // Polls up to 60 times, sleeping 500 ms after each look (about 30 s in all), until
                // a new PDF exists and holds its end-of-file marker. The file may be written after
                // PrintLabel returns, and a half-written one could miss the MediaBox check.
                for (int i = 0; i < 60 && (pdf == null || !pdf.Contains("%%EOF")); i++, Thread.Sleep(500))
                {
                    string file = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf").Except(before).FirstOrDefault() : null;
                    pdf = file == null ? null : Encoding.ASCII.GetString(File.ReadAllBytes(file));
                }
                // One page of A5 (420 x 594 points).
                Assert.Contains("/MediaBox [0 0 420 594]", pdf);
            }
        }

        // An unknown printer makes any print attempt throw, so a message back means nothing was printed.
        [Fact]
        public void RecipeThatPrintsNoLabelsIsNotPrinted()
        {
            using (var work = new WorkFolder())
            {
                Recipe(work, "R200", 4);
                Assert.Equal("Recipe R200 version 1 prints no labels.", Print("R200", "NoSuchPrinter"));
            }
        }

        [Fact]
        public void MissingRecipeIsReported()
        {
            using (var work = new WorkFolder())
            {
                Recipe(work, "R100", 2);
                // R100 exists but R999 does not, so the lookup by code fails before any printer is
                // tried.
                Assert.Equal("Recipe R999 version 1 not found.", Print("R999", "NoSuchPrinter"));
            }
        }
    }
}
