/*
 * Looks up a recipe by code and version, then prints its label directly or previews it in the
 * embedded report viewer. Load fills the printer list, and choosing a printer fills that printer's
 * paper sizes. Print builds the query and output settings from the controls and calls PrintLabel.
 * The string it returns goes to lblMessage, and any exception goes to a message box. PrintLabel
 * turns every recipe detail into one report row and binds those rows to RecipeReport.rdlc.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CydeRen
{
    /// <summary>
    /// 配方標籤: 依配方代碼與版本讀出配方, 直接列印或預覽
    /// </summary>
    public partial class FormLabel : Form
    {
        /// <summary>
        /// ValbetorParameter.nDispPrintOutType: 0 預覽, 1 直接列印
        /// </summary>
        private const int PrintOutDirect = 1;

        /// <summary>
        /// 標籤配方狀態 4：全部不印標籤
        /// </summary>
        private const int DispFlagNoLabel = 4;

        public FormLabel()
        {
            InitializeComponent();
        }

        private void FormLabel_Load(object sender, EventArgs e)
        {
            // With no printers installed, the combo stays empty, no paper sizes load, and a direct
            // print later fails when PrintLabel looks up the paper.
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                cboPrinter.Items.Add(printerName);
            }
            if (cboPrinter.Items.Count > 0)
            {
                // Setting the index raises cboPrinter_SelectedIndexChanged, which fills the paper
                // sizes.
                cboPrinter.SelectedIndex = 0;
            }
            // The item order "Preview", "Print" makes the index equal nDispPrintOutType, so index
            // 1 matches PrintOutDirect.
            cboPrintOutType.SelectedIndex = 0;
        }

        private void cboPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so sizes from the previously chosen printer do not remain.
            cboPaperSize.Items.Clear();
            var printerSettings = new PrinterSettings { PrinterName = cboPrinter.Text };
            foreach (PaperSize paperSize in printerSettings.PaperSizes)
            {
                cboPaperSize.Items.Add(paperSize.PaperName);
            }
            // Selects the printer's default paper. If that name is not in the list, nothing is
            // selected and the paper text stays empty.
            cboPaperSize.SelectedItem = printerSettings.DefaultPageSettings.PaperSize.PaperName;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The cast is exact, because the version box holds whole numbers no larger than
            // int.MaxValue.
            var query = new RecipeQueryObject { strCode = txtCode.Text, lVersion = (int)numVersion.Value };
            var valbetorParameter = new ValbetorParameter { nDispPrintOutType = cboPrintOutType.SelectedIndex, strPaperSizeName = cboPaperSize.Text };
            try
            {
                // A preview returns an empty string, which clears the previous message.
                lblMessage.Text = PrintLabel(query, valbetorParameter, cboPrinter.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 列印配方標籤; 找不到配方或配方不印標籤時不印. 回傳顯示的訊息
        /// </summary>
        public string PrintLabel(RecipeQueryObject query, ValbetorParameter valbetorParameter, string printerName)
        {
            // The parameters and repository are rebuilt on every call, so nothing is cached
            // between prints.
            DBParameter parameter = new DBParameterRepository().GetParameter();
            IRecipeRepository recipeRepository = new RecipeRepository(parameter);
            Recipe recipe = recipeRepository.GetFirstRecord(query.strCode, query.lVersion);
            if (recipe == null)
            {
                return string.Format("Recipe {0} version {1} not found.", query.strCode, query.lVersion);
            }
            // A recipe flagged 4 ends here, before any report is built.
            if (recipe.lDispFlag == DispFlagNoLabel)
            {
                return string.Format("Recipe {0} version {1} prints no labels.", query.strCode, query.lVersion);
            }

            // Each detail becomes one row that repeats the header fields. Three details give three
            // rows, and no details give an empty list.
            List<RecipeReport> rows = recipe.RecipeDetList.Select(recipeDet => ToRecipeReport(recipe, recipeDet)).ToList();
            // Any value other than 1 falls through to the preview branch.
            if (valbetorParameter.nDispPrintOutType == PrintOutDirect)
            {
                var report = new LocalReport();
                SetReport(report, rows);
                var printerSettings = new PrinterSettings { PrinterName = printerName };
                // First throws when no size has that name, for example when the paper text is
                // empty. btnPrint_Click catches this and shows the message.
                PaperSize paperSize = printerSettings.PaperSizes.Cast<PaperSize>().First(p => p.PaperName == valbetorParameter.strPaperSizeName);
                // The using block disposes the print object even when PrintOut throws.
                using (var directPrintObject = new DirectPrintObject(printerName, paperSize))
                {
                    directPrintObject.PrintOut(report);
                }
                return string.Format("Recipe {0} version {1} printed on {2}.", query.strCode, query.lVersion, printerName);
            }

            reportViewer.Messages = new ValbetorReportViewerMessages();
            SetReport(reportViewer.LocalReport, rows);
            reportViewer.RefreshReport();
            return string.Empty;
        }

        private static void SetReport(LocalReport report, List<RecipeReport> rows)
        {
            // The report file is found next to the executable, not in the current directory.
            report.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RecipeReport.rdlc");
            // Cleared before adding, because preview reuses the same LocalReport. A second call
            // would otherwise add a second "RecipeReport" source.
            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("RecipeReport", rows));
        }

        /// <summary>
        /// 配方表頭與一筆明細轉成報表的一列 (State 與水的欄位沒有規則, 留空)
        /// </summary>
        private static RecipeReport ToRecipeReport(Recipe recipe, RecipeDet recipeDet)
        {
            // PrintDateTime is taken when each row is built. ModifyDate and PrintDateTime use a
            // fixed year/month/day 24-hour format, and the caption fields hold fixed English text.
            return new RecipeReport
            {
                Code = recipe.strCode,
                Version = recipe.lVersion,
                DispFlag = recipe.lDispFlag,
                Name = recipe.strName,
                SubstateCode = recipe.strSubstateCode,
                Operator = recipe.strOperator,
                Customer = recipe.strCustomer,
                SampleWt = (decimal)recipe.dwSampleWt,
                LiquidRatio = (decimal)recipe.dwLiquidRatio,
                TotalWt = (decimal)recipe.dwTotalWt,
                ModifyDate = recipe.dtModifyDate.ToString("yyyy/MM/dd HH:mm:ss"),
                PrintDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                CostPerKg = (decimal)recipe.dwCostPerKg,
                User1 = recipe.strUser1,
                User2 = recipe.strUser2,
                User3 = recipe.strUser3,
                AddWater = recipe.bAddWater,
                PotCode = recipe.strPotCode,
                StdDispWt = (decimal)recipe.dwStdDispWt,
                BottNo = recipeDet.lBottNo,
                ProdCode = recipeDet.strProdCode,
                ProdName = recipeDet.strProdName,
                Rate = (decimal)recipeDet.dwRate,
                ActualRate = (decimal)recipeDet.dwActConc,
                Unit = recipeDet.strUnit,
                CalWt = (decimal)recipeDet.dwCalWt,
                DispWt = (decimal)recipeDet.dwDispWt,
                Title = "Recipe Label",
                LabelCode = "Code",
                LabelVersion = "Version",
                LabelName = "Name",
                LabelSubstateCode = "Substrate",
                LabelOperator = "Operator",
                LabelCustomer = "Customer",
                LabelSampleWt = "Sample wt",
                LabelLiquidRatio = "Liquid ratio",
                LabelTotalWt = "Total wt",
                LabelModifyDate = "Modified",
                LabelPrintDateTime = "Printed",
                LabelCostPerKg = "Cost/kg",
                LabelUser1 = "User1",
                LabelUser2 = "User2",
                LabelUser3 = "User3",
                LabelPotCode = "Pot",
                LabelStdDispWt = "Std disp wt",
                LabelBottNo = "Bottle",
                LabelProdCode = "Product",
                LabelProdName = "Name",
                LabelRate = "Rate",
                LabelActualRate = "Actual rate",
                LabelUnit = "Unit",
                LabelCalWt = "Cal wt",
                LabelDispWt = "Disp wt",
                LabelState = "State",
                LabelWaterWeight = "Water"
            };
        }
    }
}
