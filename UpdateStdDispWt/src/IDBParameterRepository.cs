/*
 * Contract for loading DBParameter; DBParameterRepository implements it over OLE DB.
 */
namespace UpdateStdDispWt {
  public interface IDBParameterRepository {
    DBParameter GetParameter();
  }
}
