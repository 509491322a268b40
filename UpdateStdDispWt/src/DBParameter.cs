/*
 * Reads the machine number, data drive and workstation number from the first row of the USER table
 * in an Access database over OLE DB. Any value that is missing or NULL keeps its default of 1, "C"
 * or 1.
 */
using System.Data.OleDb;

namespace UpdateStdDispWt {
  public class DBParameter {
    /// <summary> 機械番号 </summary>
    public int MachineNo { get; set; }
    /// <summary> データドライブ </summary>
    public string DataDriver { get; set; }
    /// <summary> 送信先ワークステーションを識別する整数 </summary>
    public int nWksNo { get; set; }
  }

  public class DBParameterRepository :IDBParameterRepository{
    private readonly string _connectionString;
    public DBParameterRepository() {
      _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\MelroRia\\User\\User.mdb;" + "Persist Security Info=true;User ID=Admin;";
    }

    /// <summary>
    /// The defaults are set before the query. An empty table, or a NULL column, still returns a
    /// fully filled object.
    /// </summary>
    public DBParameter GetParameter() {
      var parameter= new DBParameter();
      parameter.MachineNo = 1;
      parameter.DataDriver = "C";
      parameter.nWksNo = 1;
      // With TOP 1 the read loop runs at most once. With no rows it never runs.
      string sqlStatement = @"SELECT TOP 1 [nMachineNo],[strDataDrive], [nWksNo] FROM [USER]";
      using (var conn = new OleDbConnection(_connectionString)) {
        try {
          if (conn.State == System.Data.ConnectionState.Closed) {
            conn.Open();
          }
          using (var command = new OleDbCommand(sqlStatement, conn)) {
            using (var reader = command.ExecuteReader()) {
              while (reader.Read()) {
                if (!reader.IsDBNull(reader.GetOrdinal("nMachineNo"))) {
                  // The column is read as a 16-bit integer and widened to int. GetInt16 throws if
                  // the column holds another type.
                  parameter.MachineNo = reader.GetInt16(reader.GetOrdinal("nMachineNo"));
                }
                if (!reader.IsDBNull(reader.GetOrdinal("strDataDrive"))) {
                  parameter.DataDriver = reader.GetString(reader.GetOrdinal("strDataDrive"));
                }
                if (!reader.IsDBNull(reader.GetOrdinal("nWksNo"))) {
                  parameter.nWksNo = reader.GetInt16(reader.GetOrdinal("nWksNo"));
                }
              }
            }
          }
        }
        catch (OleDbException ex) {
          throw ex;
        }
      }
      return parameter;
    }
  }
}
