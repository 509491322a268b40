/*
 * Rebuilds a chosen Jet .mdb database. The user picks one of six database kinds and a folder; the
 * Repair button checks that the file's tables carry the expected columns (current or older
 * layout), backs the file up, and collapses rows sharing the same index key to one. It then
 * overwrites the file with an empty template taken from a resource of a separate assembly and
 * reinserts every row. The IDbStrategy object chosen from the combo box supplies table names,
 * column lists, index columns and follow-up SQL, so every SQL text here is built from those lists.
 * Data flows through a temporary copy and a list of DataTables whose order must match the
 * table-name list, and the result is compacted through JRO with the message text saved as a log.
 * The folder and selection handlers keep strSelectPath, OpenDBFile and the path box in sync, and
 * the closing handler blocks closing while a repair has the buttons disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using CydeRen;
using JRO;

namespace RepairMelroRiaDB
{
    public partial class FormRepairMelroRiaDB : Form
    {
        /// <summary>
        /// Ends in a backslash once a folder has been chosen, so file names are appended to it
        /// directly; it stays null until then.
        /// </summary>
        string strSelectPath;               /* 選取的路徑 */
        string BackupFileName;      /* 選取的路徑加上備份檔名 */
        /// <summary>
        /// A bare file name, so the temporary copy is created in the process's current working
        /// directory rather than next to the database.
        /// </summary>
        string tmpFileName;         /* 暫存檔名稱 */
        string resourceStreamName;  /* 取得DLL內的檔名 */
        string OpenDBFile;          /* 檔名 */
        string logFileName;         /* 建立LOG檔 */

        public FormRepairMelroRiaDB()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 檢查檔案是否正確
        /// </summary>
        /// <param name="connectionstring"></param>
        /// <returns></returns>
        private bool FileIsOK(string connectionstring)
        {
            // Returns true only when a Jet connection with the given string can be opened; on
            // failure the provider's message is shown and false is returned. No query is run, so a
            // file that opens but has the wrong tables still passes.
            using (OleDbConnection sqlcon = new OleDbConnection(connectionstring))
            {
                try
                {
                    if (sqlcon.State == System.Data.ConnectionState.Closed) sqlcon.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    sqlcon.Close();
                    sqlcon.Dispose();
                    return false;
                }
                finally
                {
                    sqlcon.Close();
                    sqlcon.Dispose();
                }
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return true;
        }


        /// <summary>
        /// Runs the whole repair in one pass on the UI thread. The Application.DoEvents calls
        /// inside the loops keep the status strip and message box repainting, while the disabled
        /// buttons and the FormClosing handler stop a second run or a close in the meantime.
        /// </summary>
        private void btnRepair_Click(object sender, EventArgs e)
        {

            tmpFileName = "tmp.mdb";
            txtMessage.Text = "";
            tsslProcessMsg.Text = "";

            string sqlstr;
            string sqlFields;
            string sqlConditions;
            string iniFileName;

            IDbStrategy IDB = null;
            List<string> TableNames = new List<string>();
            List<string> Fields = new List<string>();
            List<string> Indexes = new List<string>();
            List<DataTable> MyNewTables = new List<DataTable>();
            bool isOldVersion = false;

            // SelectedItem is set by the Load handler to index 0, and the combo box is a drop-down
            // list without free text, so an item is always selected here.
            string cptname = cmbSelectDB.SelectedItem.ToString();

            // The case labels must match the combo box items exactly; each maps to the strategy
            // object that describes that database's tables and columns.
            switch (cptname)
            {
                case "Recipe":
                    IDB = new Recipe();
                    break;
                case "ShadeLibrary":
                    IDB = new ShadeLibrary();
                    break;
                case "Product":
                    IDB = new Product();
                    break;
                case "Solution":
                    IDB = new Solution();
                    break;
                case "ShadeLib":
                    IDB = new ShadeLib();
                    break;
                case "RecipeCard":
                    IDB = new RecipeCard();
                    break;
                // Any name without its own case is treated as Recipe.
                default:
                    IDB = new Recipe();
                    break;
            }

            /* 取得所有資料表的名稱 */
            TableNames = IDB.GetAllTableName();

            /* 備份檔名 */
            BackupFileName = strSelectPath + OpenDBFile + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";

            /* 建立LOG檔 */
            logFileName = strSelectPath + OpenDBFile + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";



            // The backup and log names above are built first, each from its own DateTime.Now call,
            // with a fourteen-digit year-to-second stamp. The path box is empty until a folder is
            // chosen, so File.Exists fails and nothing runs before that.
            if (File.Exists(txtFileName.Text) == false)
            {
                MessageBox.Show("File is not exist");
                return;
            }

            #region 檢查舊版本或異常
            string connectionstring = "";

            isOldVersion = false;
            // The Jet 4.0 OLE DB provider has no 64-bit build, so this connection only opens when
            // the process runs as 32-bit.
            connectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" +
                                                   "Persist Security Info=true;User ID=Admin;", txtFileName.Text);
            using (OleDbConnection sqlcon = new OleDbConnection(connectionstring))
            {
                try
                {
                    if (sqlcon.State == System.Data.ConnectionState.Closed) sqlcon.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    sqlcon.Close();
                    sqlcon.Dispose();
                    return;
                }

                // Schema probe: each table is queried with WHERE (1 > 1), which matches no rows,
                // so only the existence of the table and of every listed column is tested. For
                // Product and Solution a failure marks the file as the older layout; for any other
                // table it aborts the repair.
                foreach (string myname in TableNames)
                {
                    /* 將Index加入SQL, 檢查是否為舊版 */
                    if (myname.Equals("Product") || myname.Equals("Solution"))
                    {
                        Fields = IDB.GetAllFieldName(myname);
                        sqlstr = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", myname);
                        sqlFields = "";
                        foreach (string field in Fields)
                        {
                            sqlFields += string.Format("[{0}], ", field);
                        }
                        // Drops the trailing ", " (two characters); for fields A and B the text
                        // "[A], [B], " becomes "[A], [B]". The field list needs at least one
                        // entry, or the index passed to Remove would be negative.
                        sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                        sqlstr = sqlstr.Replace("#Fields", sqlFields);
                        try
                        {
                            using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                            {
                                sqlcmd.ExecuteReader().Dispose();
                            }
                        }
                        catch (Exception)
                        {
                            // Once set, isOldVersion stays true for the rest of this loop and for
                            // the later phases, so every later table is probed, read and written
                            // with its old column list.
                            isOldVersion = true;
                        }
                    }
                    else
                    {
                        Fields = IDB.GetAllFieldName(myname);
                        sqlstr = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", myname);
                        sqlFields = "";
                        foreach (string field in Fields)
                        {
                            sqlFields += string.Format("[{0}], ", field);
                        }
                        sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                        sqlstr = sqlstr.Replace("#Fields", sqlFields);
                        try
                        {
                            using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                            {
                                sqlcmd.ExecuteReader().Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A table other than Product or Solution that lacks its current
                            // columns stops the repair before any file has been copied or changed.
                            MessageBox.Show(ex.Message);
                            sqlcon.Close();
                            sqlcon.Dispose();
                            return;
                        }
                    }
                    // Second probe with the old column list; if the table matches neither layout
                    // the repair stops here, again before anything is written.
                    if (isOldVersion == true)
                    {
                        Fields = IDB.GetAllOldFieldName(myname);
                        sqlstr = string.Format("SELECT #Fields FROM [{0}] WHERE (1 > 1)", myname);
                        sqlFields = "";
                        foreach (string field in Fields)
                        {
                            sqlFields += string.Format("[{0}], ", field);
                        }
                        sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                        sqlstr = sqlstr.Replace("#Fields", sqlFields);
                        try
                        {
                            using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                            {
                                sqlcmd.ExecuteReader().Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            sqlcon.Close();
                            sqlcon.Dispose();
                            return;
                        }
                    }
                }
            }
            #endregion

            #region 取得資料庫
            // The resource name is built from the selected item, so each combo box entry needs a
            // matching EmptyMelroRiaDB.<name>.mdb resource in that assembly.
            resourceStreamName = string.Format("EmptyMelroRiaDB.{0}.mdb", cmbSelectDB.SelectedItem.ToString());
            Assembly asmb = null;
            try
            {
                // LoadFrom with a relative name resolves it against the current working directory,
                // not necessarily the executable's folder.
                asmb = Assembly.LoadFrom("EmptyMelroRiaDB.DLL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            #endregion

            // From here on the controls stay disabled until the finally block below re-enables
            // them, which also happens if an exception escapes.
            cmbSelectDB.Enabled = false;
            btnRepair.Enabled = false;
            btnExit.Enabled = false;
            btnSelectPath.Enabled = false;

            try
            {
                /* 備份舊的DB, 若有問題可直接取代 */
                tsslProcessMsg.Text = "Backup Database";
                // Lets the status text paint before the blocking file copy.
                Application.DoEvents();
                // The backup overwrites any file of the same name and is left in place, so each
                // run adds another time-stamped .bak beside the database.
                File.Copy(txtFileName.Text, BackupFileName, true);

                /* 複製DB至暫存檔 */
                {
                    // All cleaning happens on this copy; the original file is not changed until
                    // the template is written over it further down.
                    File.Copy(txtFileName.Text, tmpFileName, true);
                    connectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" +
                                                           "Persist Security Info=true;User ID=Admin;", tmpFileName);
                }

                /* 讀取資料庫 */
                using (OleDbConnection sqlcon = new OleDbConnection(connectionstring))
                {
                    try
                    {
                        if (sqlcon.State == System.Data.ConnectionState.Closed) sqlcon.Open();

                        // For each table, sqlDT2 first collects one saved row per duplicated key
                        // and then every row left after those keys are deleted, giving the
                        // de-duplicated contents.
                        foreach (string myname in TableNames)
                        {
                            Fields = IDB.GetAllFieldName(myname);
                            if (isOldVersion == true)
                                Fields = IDB.GetAllOldFieldName(myname);
                            // The index columns define what counts as a duplicate: rows that agree
                            // on all of them are collapsed to one.
                            Indexes = IDB.GetTableIndex(myname);

                            txtMessage.Text += string.Format("[{0}]", myname) + Environment.NewLine;
                            tsslProcessMsg.Text = string.Format("查詢 {0} 重覆資料", myname);
                            Application.DoEvents();
                            // Finds keys held by more than one row; with index [ID] and three rows
                            // of ID 7, sqlDT1 gets one row holding 7 and the count 3.
                            sqlstr = string.Format("SELECT #Fields, COUNT(*) FROM [{0}] GROUP BY #Fields HAVING (COUNT(*) > 1)", myname);
                            sqlFields = "";
                            foreach (string index in Indexes)
                            {
                                sqlFields += string.Format("[{0}], ", index);
                            }
                            sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                            sqlstr = sqlstr.Replace("#Fields", sqlFields);

                            DataTable sqlDT1 = new DataTable();
                            // sqlDT2 is filled twice, first with the saved copies and later with
                            // all remaining rows; Fill appends here because no primary key is
                            // defined on the table.
                            DataTable sqlDT2 = new DataTable();

                            using (OleDbDataAdapter sqlda = new OleDbDataAdapter(sqlstr, sqlcon))
                            {
                                sqlda.Fill(sqlDT1);
                            }

                            /* 取得資料 */
                            sqlstr = string.Format("SELECT TOP 1 #Fields FROM [{0}] WHERE #Condition", myname);
                            sqlFields = "";
                            foreach (string field in Fields)
                            {
                                sqlFields += string.Format("[{0}], ", field);
                            }
                            sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                            sqlConditions = "";
                            foreach (string index in Indexes)
                            {
                                // Each index column becomes a placeholder; with [ID] and [Lot] the
                                // condition reads [ID] = @ID AND [Lot] = @Lot once the trailing
                                // five characters " AND " are cut off.
                                sqlConditions += string.Format("[{0}] = @{0} AND ", index);
                            }
                            /* 拔掉最後一個AND */
                            sqlConditions = sqlConditions.Remove(sqlConditions.Length - 5);
                            sqlstr = sqlstr.Replace("#Fields", sqlFields);
                            sqlstr = sqlstr.Replace("#Condition", sqlConditions);


                            // One command is reused for every duplicated key; its parameters are
                            // cleared after each row so they do not accumulate.
                            using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                            {
                                foreach (DataRow dr in sqlDT1.Rows)
                                {
                                    foreach (string index in Indexes)
                                    {
                                        // OleDb binds parameters by position rather than by name,
                                        // so they must be added in the placeholder order; both
                                        // come from the same Indexes list, which keeps them
                                        // aligned.
                                        sqlcmd.Parameters.AddWithValue("@" + index, dr[index]);
                                        txtMessage.Text += string.Format("{0}:{1}, ", index, dr[index].ToString());
                                    }
                                    using (OleDbDataAdapter sqlda = new OleDbDataAdapter(sqlcmd))
                                    {
                                        // TOP 1 without ORDER BY keeps one of the matching rows,
                                        // with no rule for which one.
                                        sqlda.Fill(sqlDT2);
                                    }
                                    sqlcmd.Parameters.Clear();
                                    txtMessage.Text += Environment.NewLine;
                                    Application.DoEvents();
                                }
                            }

                            tsslProcessMsg.Text = string.Format("刪除 {0} 重覆資料", myname);
                            Application.DoEvents();

                            /* 刪除重覆資料 */
                            sqlstr = string.Format("DELETE FROM [{0}] WHERE #Condition", myname);
                            sqlConditions = "";
                            foreach (string index in Indexes)
                            {
                                sqlConditions += string.Format("[{0}] = @{0} AND ", index);
                            }
                            /* 拔掉最後一個AND */
                            sqlConditions = sqlConditions.Remove(sqlConditions.Length - 5);
                            sqlstr = sqlstr.Replace("#Condition", sqlConditions);

                            using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                            {
                                OleDbTransaction myTrans = null;
                                // All deletes for this table share one transaction committed after
                                // the loop. Each DELETE removes every row with that key, including
                                // the one already saved in sqlDT2.
                                myTrans = sqlcon.BeginTransaction();
                                sqlcmd.Transaction = myTrans;
                                foreach (DataRow dr in sqlDT1.Rows)
                                {
                                    foreach (string index in Indexes)
                                    {
                                        sqlcmd.Parameters.AddWithValue("@" + index, dr[index]);
                                    }
                                    try
                                    {
                                        // A failing delete is ignored and the loop moves on to the
                                        // next key.
                                        sqlcmd.ExecuteNonQuery();
                                    }
                                    catch { }
                                    sqlcmd.Parameters.Clear();
                                }
                                myTrans.Commit();
                            }
                            sqlDT1.Clear();

                            /* 重建資料庫 */

                            tsslProcessMsg.Text = string.Format("重整 {0} ", myname);
                            Application.DoEvents();
                            /* 取得所有欄位的資料 */
                            sqlstr = string.Format("SELECT #Fields FROM [{0}]", myname);
                            sqlFields = "";
                            foreach (string field in Fields)
                            {
                                sqlFields += string.Format("[{0}], ", field);
                            }
                            sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                            sqlstr = sqlstr.Replace("#Fields", sqlFields);

                            using (OleDbDataAdapter sqlda = new OleDbDataAdapter(sqlstr, sqlcon))
                            {
                                // Appends all rows left after the deletes, so a key deleted above
                                // is represented only by its saved copy.
                                sqlda.Fill(sqlDT2);
                            }

                            // The position in MyNewTables equals the position in TableNames; the
                            // insert phase depends on this through dtcountlist.
                            MyNewTables.Add(sqlDT2);
                        }
                    }
                    finally
                    {
                        sqlcon.Dispose();
                    }
                }

                /* 建立新的資料庫取代舊的DB */
                using (Stream stmRes = asmb.GetManifestResourceStream(resourceStreamName))
                {
                    // The whole template is read into memory and written over the original path.
                    // FileMode.Create truncates an existing file, so from here only the .bak and
                    // the temporary copy still hold the old data.
                    byte[] fileContents = new byte[stmRes.Length];
                    stmRes.Read(fileContents, 0, (int)stmRes.Length);
                    using (FileStream fs = new FileStream(txtFileName.Text, FileMode.Create))
                    {
                        fs.Write(fileContents, 0, (int)stmRes.Length);
                    }
                }

                /* 匯入資料庫 */
                int dtcountlist = 0;
                // Reconnects to the original path, which now holds the empty template.
                connectionstring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" +
                                                       "Persist Security Info=true;User ID=Admin;", txtFileName.Text);
                using (OleDbConnection sqlcon = new OleDbConnection(connectionstring))
                {
                    try
                    {
                        if (sqlcon.State == System.Data.ConnectionState.Closed) sqlcon.Open();

                        // The column lists are recomputed with the same old/new choice as in the
                        // reading phase, so the INSERT columns match the DataTable columns filled
                        // earlier.
                        foreach (string myname in TableNames)
                        {
                            Fields = IDB.GetAllFieldName(myname);
                            if (isOldVersion == true)
                                Fields = IDB.GetAllOldFieldName(myname);
                            Indexes = IDB.GetTableIndex(myname);

                            txtMessage.Text += string.Format("[Insert into {0} Error]", myname) + Environment.NewLine;

                            // Builds INSERT INTO [T]([A], [B]) VALUES (@A, @B); the parameters are
                            // added per row in the same Fields order, as OleDb's positional
                            // binding needs.
                            sqlstr = string.Format("INSERT INTO [{0}](#Fields) VALUES (#Values)", myname);
                            sqlFields = "";
                            string sqlValues = "";
                            foreach (string field in Fields)
                            {
                                sqlFields += string.Format("[{0}], ", field);
                                sqlValues += string.Format("@{0}, ", field);
                            }
                            sqlFields = sqlFields.Remove(sqlFields.Length - 2);
                            sqlValues = sqlValues.Remove(sqlValues.Length - 2);
                            sqlstr = sqlstr.Replace("#Fields", sqlFields);
                            sqlstr = sqlstr.Replace("#Values", sqlValues);

                            // The ini file sits beside the executable and shares its base name, so
                            // Tool.exe reads Tool.ini.
                            string exePath = AppContext.BaseDirectory;
                            string exeName = Path.GetFileNameWithoutExtension(System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName);
                            iniFileName = exePath + exeName + ".ini";

                            int insertIndex = 0;
                            /* 每個交易處理的筆數, 至少3000筆 */
                            int TrCnt;
                            // A missing file, section or non-numeric value leaves TrCnt at 0 after
                            // TryParse, which the floor below turns into 3000.
                            int.TryParse(WinApi.IniReadValue("Transaction", "Size", iniFileName), out TrCnt);

                            // Values below 3000 are raised to 3000 and written back to the ini
                            // file; larger values are kept as set.
                            if (TrCnt < 3000)
                            {
                                TrCnt = 3000;
                                WinApi.IniWriteValue("Transaction", "Size", "3000", iniFileName);
                            }
                            int DTRowSum = MyNewTables[dtcountlist].Rows.Count;
                            // Number of full batches: 7,500 rows with TrCnt 3,000 give 2 batches
                            // covering rows 0 to 5,999.
                            int InsertCnt1 = DTRowSum / TrCnt;

                            for (int cnt1 = 0; cnt1 < InsertCnt1; cnt1++)
                            {
                                OleDbTransaction myTrans = null;
                                using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                                {
                                    myTrans = sqlcon.BeginTransaction();
                                    sqlcmd.Transaction = myTrans;
                                    // Each batch inserts TrCnt rows under one transaction; a
                                    // failing row is logged and skipped, and the rest of the batch
                                    // still commits.
                                    for (int cnt2 = 0; cnt2 < TrCnt; cnt2++)
                                    {
                                        DataRow dr = MyNewTables[dtcountlist].Rows[insertIndex];
                                        tsslProcessMsg.Text = string.Format("{0} - [{1}/{2}]", myname, (insertIndex + 1), MyNewTables[dtcountlist].Rows.Count.ToString());
                                        string values = "";
                                        foreach (string field in Fields)
                                        {
                                            sqlcmd.Parameters.AddWithValue("@" + field, dr[field]);
                                            values += string.Format("{0}:{1}, ", field, dr[field].ToString());
                                        }
                                        try
                                        {
                                            sqlcmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            // Records the row's field:value pairs under the
                                            // table's [Insert into ... Error] heading; the message
                                            // text is later saved as the log file.
                                            txtMessage.Text += values + Environment.NewLine;
                                        }
                                        sqlcmd.Parameters.Clear();
                                        insertIndex++;
                                        Application.DoEvents();
                                    }
                                    myTrans.Commit();
                                }
                            }
                            // Rows left after the full batches: 1,500 in the 7,500-row example,
                            // each inserted and committed in its own transaction. A table with
                            // fewer rows than TrCnt goes entirely through this loop.
                            int InsertCnt2 = DTRowSum - insertIndex;
                            for (int cnt = 0; cnt < InsertCnt2; cnt++)
                            {
                                OleDbTransaction myTrans = null;
                                using (OleDbCommand sqlcmd = new OleDbCommand(sqlstr, sqlcon))
                                {
                                    myTrans = sqlcon.BeginTransaction();
                                    sqlcmd.Transaction = myTrans;
                                    DataRow dr = MyNewTables[dtcountlist].Rows[insertIndex];
                                    tsslProcessMsg.Text = string.Format("{0} - [{1}/{2}]", myname, (insertIndex + 1), MyNewTables[dtcountlist].Rows.Count.ToString());
                                    string values = "";
                                    foreach (string field in Fields)
                                    {
                                        sqlcmd.Parameters.AddWithValue("@" + field, dr[field]);
                                        values += string.Format("{0}:{1}, ", field, dr[field].ToString());
                                    }
                                    try
                                    {
                                        sqlcmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        txtMessage.Text += values + Environment.NewLine;
                                    }
                                    sqlcmd.Parameters.Clear();
                                    insertIndex++;
                                    Application.DoEvents();
                                    myTrans.Commit();
                                }
                            }

                            // Advances in step with the foreach over TableNames, so both lists
                            // must stay in the same order.
                            dtcountlist++;
                        }
                    }
                    finally
                    {
                        sqlcon.Dispose();
                    }

                    // Extra statements supplied by the strategy run once all data is back; the
                    // loop below treats a null list as empty.
                    List<string> OtherSQL = IDB.GetOtherSQL();

                    // For files in the old layout, these columns of Product and Solution are set
                    // to fixed starting values on every row.
                    if (isOldVersion == true)
                    {
                        if (TableNames.Contains("Product"))
                            OtherSQL.Add("UPDATE Product SET iRFID = 0, iTowerPos = 0, dtPowderDate = #1/1/2002#, lPowderLifeTime = 0");
                        if (TableNames.Contains("Solution"))
                            OtherSQL.Add("UPDATE Solution SET lRFID = 0, lMachineNo = 0, lDiluteFromMachine = 0, lDiluteFromBottle = 0");
                    }

                    // Opens a fresh connection to the rebuilt file; each statement's failure is
                    // shown, and the next statement still runs.
                    using (OleDbConnection sqlcon2 = new OleDbConnection(connectionstring))
                    {
                        if (sqlcon2.State == System.Data.ConnectionState.Closed) sqlcon2.Open();

                        foreach (string singstr in OtherSQL ?? new List<string>())
                        {
                            using (OleDbCommand sqlcmd = new OleDbCommand(singstr, sqlcon2))
                            {
                                try
                                {
                                    sqlcmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }
                }

                // The working copy is removed only after the rebuild has finished; if an exception
                // escaped earlier, tmp.mdb stays in the working directory.
                File.Delete(tmpFileName);

                /* 壓縮DB */
                string tmpFileName2 = Guid.NewGuid().ToString("N") + ".MDB";
                // JRO compacts into a new file named by a GUID in format N (32 hex digits) in the
                // working directory. The uncompacted file is then deleted and the compacted one is
                // moved into its place.
                new JetEngineClass().CompactDatabase(
                    String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};",
                        txtFileName.Text),
                    String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};",
                        tmpFileName2));
                File.Delete(txtFileName.Text);
                File.Move(tmpFileName2, txtFileName.Text);

                #region LOG
                try
                {
                    // Writes the collected message text, which lists the duplicated keys and
                    // failed inserts per table, to the .log name stamped at the start of the run.
                    StreamWriter writer = new StreamWriter(logFileName);
                    writer.WriteLine(txtMessage.Text);
                    writer.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception: " + ex.Message);
                }
                #endregion

                MessageBox.Show("Rebuild OK");
            }
            finally
            {
                // Runs on success and on any exception, re-enabling the controls so that
                // FormClosing lets the window close again.
                cmbSelectDB.Enabled = true;
                btnSelectPath.Enabled = true;
                btnRepair.Enabled = true;
                btnExit.Enabled = true;

                tsslProcessMsg.Text = "";
            }

        }

        private void FormRepairMelroRiaDB_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which already sets OpenDBFile;
            // the path box is still empty at this point, so that handler changes nothing else.
            cmbSelectDB.SelectedIndex = 0;
            OpenDBFile = cmbSelectDB.SelectedItem.ToString();
        }

        /// <summary>
        /// Handles the <see cref="E:FormClosing" /> event.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void FormRepairMelroRiaDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The buttons are disabled only while a repair runs. DoEvents keeps processing window
            // messages during it, so without this check the close button would still work
            // mid-repair.
            if (btnExit.Enabled == false)
                e.Cancel = true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the fixed web address shown in the link label to Process.Start to open it.
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the whole process at once with the current exit code rather than closing just
            // this form.
            Environment.Exit(Environment.ExitCode);
        }

        private void cmbSelectDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            OpenDBFile = cmbSelectDB.SelectedItem.ToString();
            // The path is rebuilt only after a folder has been chosen, since the text box stays
            // empty until then; folder C:\Data\ with item Product gives C:\Data\Product.mdb. The
            // backup and log names set here have no stamp, and btnRepair_Click replaces them
            // before use.
            if (!string.IsNullOrEmpty(txtFileName.Text))
            {
                BackupFileName = strSelectPath + OpenDBFile;
                logFileName = strSelectPath + OpenDBFile;
                txtFileName.Text = strSelectPath + OpenDBFile + ".mdb";
            }
        }

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            /* 取消"建立新資料夾"按鈕 */
            folderBrowserDialog.ShowNewFolderButton = false;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                /* 原始訊息 */
                strSelectPath = folderBrowserDialog.SelectedPath;

                /* 是否是根目錄 */
                if (strSelectPath.Substring(strSelectPath.Length - 1, 1) != @"\")
                {
                    // Adds the separator only when it is missing: a drive root such as C:\ already
                    // ends in one, while C:\Data becomes C:\Data\.
                    strSelectPath = strSelectPath + @"\";
                }

                // The file to repair is always the chosen folder plus the selected item name plus
                // .mdb, so a file with a different name cannot be picked.
                BackupFileName = strSelectPath + OpenDBFile;
                logFileName = strSelectPath + OpenDBFile;
                txtFileName.Text = strSelectPath + OpenDBFile + ".mdb";
            }
        }

    }
}
