/*
 * A serializable class that holds one double value, dwStdDispWt.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace UpdateStdDispWt {
  [System.SerializableAttribute()]
  public class UpdateParameter {
    public double dwStdDispWt { get; set; }
  }
}
