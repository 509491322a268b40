namespace MSSQLSet
{
	/// <summary>
	/// The SQL Server settings edited in the window.
	/// </summary>
	public class MSSQLParameter
	{
		public string ServerName { get; set; }
		public bool IsSQLAuth { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string DatabaseName { get; set; }
	}
}
