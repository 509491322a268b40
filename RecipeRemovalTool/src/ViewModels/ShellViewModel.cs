/*
 * Lets a user pick a From and To date from year, month and day lists, and a folder holding
 * Recipe.mdb, then deletes the recipes modified in that range from that Access database. Changing
 * a year or month rebuilds the matching day list and keeps the chosen day when it still exists.
 * Delete runs four awaited steps in order: copy the file to a timestamped backup, probe both
 * tables, delete detail rows and then head rows in the range, and compact the file in place.
 * Message and IsRunning report progress, and the first failure stops the chain and shows its
 * message.
 */
using Caliburn.Micro;
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace RecipeRemovalTool.ViewModels
{
    public class ShellViewModel : Screen
    {
        #region From
        public BindableCollection<int> FromYears { get; set; }
        public BindableCollection<int> FromMonths { get; set; }
        private BindableCollection<int> _fromDays;
        public BindableCollection<int> FromDays
        {
            get => _fromDays;
            set
            {
                _fromDays = value;
                NotifyOfPropertyChange(() => FromDays);
            }
        }

        private int _selectedFromYear;
        /// <summary>
        /// Each year change refills FromDays, so February shows 29 days in a leap year and 28
        /// otherwise.
        /// </summary>
        public int SelectedFromYear
        {
            get => _selectedFromYear;
            set
            {
                _selectedFromYear = value;
                NotifyOfPropertyChange(() => SelectedFromYear);
                UpdateFromDays();
            }
        }

        private int _selectedFromMonth;
        /// <summary>
        /// Each month change refills FromDays too. For example, day 31 with the month moved from
        /// March to April becomes 30, the new last day.
        /// </summary>
        public int SelectedFromMonth
        {
            get => _selectedFromMonth;
            set
            {
                _selectedFromMonth = value;
                NotifyOfPropertyChange(() => SelectedFromMonth);
                UpdateFromDays();
            }
        }

        private int _selectedFromDay;
        public int SelectedFromDay
        {
            get => _selectedFromDay;
            set
            {
                _selectedFromDay = value;
                NotifyOfPropertyChange(() => SelectedFromDay);
            }
        }
        #endregion
        #region To
        public BindableCollection<int> ToYears { get; set; }
        public BindableCollection<int> ToMonths { get; set; }
        private BindableCollection<int> _toDays;
        public BindableCollection<int> ToDays
        {
            get => _toDays;
            set
            {
                _toDays = value;
                NotifyOfPropertyChange(() => ToDays);
            }
        }

        private int _selectedToYear;
        /// <summary>
        /// The To setters mirror the From ones and refill ToDays through UpdateToDays.
        /// </summary>
        public int SelectedToYear
        {
            get => _selectedToYear;
            set
            {
                _selectedToYear = value;
                NotifyOfPropertyChange(() => SelectedToYear);
                UpdateToDays();
            }
        }

        private int _selectedToMonth;
        public int SelectedToMonth
        {
            get => _selectedToMonth;
            set
            {
                _selectedToMonth = value;
                NotifyOfPropertyChange(() => SelectedToMonth);
                UpdateToDays();
            }
        }

        private int _selectedToDay;
        public int SelectedToDay
        {
            get => _selectedToDay;
            set
            {
                _selectedToDay = value;
                NotifyOfPropertyChange(() => SelectedToDay);
            }
        }
        #endregion
        #region Recipe
        private string _recipeFile;
        public string RecipeFile
        {
            get => _recipeFile;
            set
            {
                _recipeFile = value;
                NotifyOfPropertyChange(() => RecipeFile);
            }
        }
        #endregion
        #region Message
        private string _message;
        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                NotifyOfPropertyChange(() => Message);
            }
        }
        #endregion
        #region IsRunning
        private bool _isRunning;
        public bool IsRunning
        {
            get => _isRunning;
            set { _isRunning = value; NotifyOfPropertyChange(() => IsRunning); }
        }

        private string _backupRecipeFile;

        #endregion
        public ShellViewModel()
        {
            #region From
            FromYears = new BindableCollection<int>();
            FromMonths = new BindableCollection<int>();
            FromDays = new BindableCollection<int>();

            // Years run from 2000 through 2099.
            FromYears.AddRange(Enumerable.Range(2000, 100));
            FromMonths.AddRange(Enumerable.Range(1, 12));

            // Year is set before month. The first UpdateFromDays call is skipped because the month
            // is still 0. The second fills January 2000 and picks 31, since day 0 is absent, and
            // the day is then reset to the first entry, 1.
            SelectedFromYear = FromYears.First();
            SelectedFromMonth = FromMonths.First();
            SelectedFromDay = FromDays.First();
            #endregion
            #region To
            ToYears = new BindableCollection<int>();
            ToMonths = new BindableCollection<int>();
            ToDays = new BindableCollection<int>();

            ToYears.AddRange(Enumerable.Range(2000, 100));
            ToMonths.AddRange(Enumerable.Range(1, 12));

            DateTime dateTime = DateTime.Now;

            // The To date defaults to today, which needs the current year to fall inside the
            // 2000–2099 list for First to find it. The month setter has already filled ToDays
            // before the day is chosen.
            SelectedToYear = ToYears.First(x => x == dateTime.Year);
            SelectedToMonth = ToMonths.First(x => x == dateTime.Month);
            SelectedToDay = ToDays.First(x => x == dateTime.Day);
            #endregion

            IsRunning = false;
        }

        /// <summary>
        /// Only a folder is chosen; the file name is fixed as Recipe.mdb inside it, and cancelling
        /// leaves RecipeFile unchanged.
        /// </summary>
        public void SelectedRecipeFileLocation()
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.ShowNewFolderButton = false;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = dialog.SelectedPath;
                RecipeFile = Path.Combine(path, "Recipe.mdb");
            }
        }

        private void UpdateFromDays()
        {
            // Both values start at 0 during construction, and this guard skips those calls, where
            // the DateTime constructor would throw for month 0.
            if (SelectedFromYear > 1900 && SelectedFromMonth > 0)
            {
                int day = SelectedFromDay;
                FromDays.Clear();
                FromDays.AddRange(new DateTime(SelectedFromYear, SelectedFromMonth, 1).GetDays());
                // The previous day is kept when the new month has it; otherwise the month's last
                // day is chosen.
                SelectedFromDay = FromDays.Any(x => x == day) ? day : FromDays.Last();
            }
        }

        private void UpdateToDays()
        {
            if (SelectedToYear > 1900 && SelectedToMonth > 0)
            {
                int day = SelectedToDay;
                ToDays.Clear();
                ToDays.AddRange(new DateTime(SelectedToYear, SelectedToMonth, 1).GetDays());
                SelectedToDay = ToDays.Any(x => x == day) ? day : ToDays.Last();
            }
        }

        /// <summary>
        /// RecipeFile is null until a folder is chosen, and File.Exists returns false then too.
        /// Each step is awaited in turn, so a failure skips the rest: a failed probe, for example,
        /// leaves the backup but deletes nothing.
        /// </summary>
        public async void Delete()
        {
            if (!File.Exists(RecipeFile))
            {
                MessageBox.Show("File is not exist", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            IsRunning = true;
            try
            {
                Message = "Backup";
                await BackupRecipeFile();
                Message = "Check Recipe";
                await CheckState();
                Message = "Remove";
                await DeleteSql();
                Message = "Compact";
                await Compact();
                Message = "";
                IsRunning = false;
                MessageBox.Show("Completed", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                Message = "";
                IsRunning = false;
                MessageBox.Show(ex.Message);
            }
        }

        private async Task BackupRecipeFile()
        {
            // The timestamp gives each run's backup its own name beside the recipe file. The hour
            // uses H, so it is not zero-padded.
            _backupRecipeFile = Path.Combine(Path.GetDirectoryName(RecipeFile), $"Recipe-{DateTime.Now:yyyyMMddHmmss}.bak");
            // File.Open with only a mode opens for read and write with no sharing, so the copy
            // fails while another process holds the database open. File.Create replaces a backup
            // of the same name.
            using (FileStream sourceStream = File.Open(RecipeFile, FileMode.Open))
            using (Stream destinationStream = File.Create(_backupRecipeFile))
                await sourceStream.CopyToAsync(destinationStream);
        }

        private async Task CheckState()
        {
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + RecipeFile + ";Persist Security Info=true;User ID=Admin;";
            using (OleDbConnection connection = new OleDbConnection(strConn))
            {
                connection.Open();

                // WHERE 1 > 1 matches no rows, so these queries only make Jet resolve the table
                // and column names. A missing one throws here, before any row is deleted.
                using (OleDbCommand command = new OleDbCommand("SELECT TOP 1 strCode, lVersion, dtModifyDate FROM RecipeHead WHERE 1 > 1", connection))
                    (await command.ExecuteReaderAsync()).Dispose();
                using (OleDbCommand command = new OleDbCommand("SELECT TOP 1 strCode, lVersion FROM RecipeDet WHERE 1 > 1", connection))
                    (await command.ExecuteReaderAsync()).Dispose();
            }
        }

        private async Task DeleteSql()
        {
            // Adding one day makes the range cover the whole To day, including its time of day.
            // For example, To 2024-03-15 gives the upper bound #3/16/2024#. With < in the
            // queries, records stamped exactly at midnight on 3/16 are not matched.
            DateTime toDate = new DateTime(SelectedToYear, SelectedToMonth, SelectedToDay).AddDays(1);
            // Detail rows are matched to a head in range by strCode and lVersion, so they must go
            // before the heads; once the heads are gone, EXISTS finds nothing. Dates are written
            // as #month/day/year#, so From 2024-01-05 becomes #1/5/2024#.
            string deleteSql = $"DELETE FROM RecipeDet WHERE EXISTS " +
                               $"(SELECT * FROM RecipeHead WHERE RecipeDet.strCode = RecipeHead.strCode AND RecipeDet.lVersion = RecipeHead.lVersion " +
                               $"AND RecipeHead.dtModifyDate >= #{SelectedFromMonth}/{SelectedFromDay}/{SelectedFromYear}# " +
                               $"AND RecipeHead.dtModifyDate < #{toDate.Month}/{toDate.Day}/{toDate.Year}#)";
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + RecipeFile + ";Persist Security Info=true;User ID=Admin;";

            // Task.Run moves the connection and both deletes off the calling thread.
            await Task.Run(async () =>
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();

                    using (OleDbCommand command = new OleDbCommand(deleteSql, connection))
                        await command.ExecuteNonQueryAsync();

                    // Heads in the same range are removed second, using the same bounds as the
                    // detail query.
                    deleteSql = $"DELETE FROM RecipeHead WHERE RecipeHead.dtModifyDate >= #{SelectedFromMonth}/{SelectedFromDay}/{SelectedFromYear}# AND RecipeHead.dtModifyDate < #{toDate.Month}/{toDate.Day}/{toDate.Year}#";
                    using (OleDbCommand command = new OleDbCommand(deleteSql, connection))
                        await command.ExecuteNonQueryAsync();
                }
            });
        }

        private async Task Compact()
        {
            await Task.Run(async () =>
            {
                JRO.JetEngine compactJro = new JRO.JetEngineClass();
                // CompactDatabase writes the compacted copy to a new file, so it targets a fresh
                // name in the temp folder.
                var tempFile = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.MDB");

                compactJro.CompactDatabase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + RecipeFile + ";",
                                           "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFile + ";"); // Destination connection string
                // The original is deleted first because File.Move fails when the destination
                // exists. Between these two calls, the data exists only in the temp file and the
                // backup.
                File.Delete(RecipeFile);
                File.Move(tempFile, RecipeFile);
                await Task.CompletedTask;
            });
        }
    }
}
