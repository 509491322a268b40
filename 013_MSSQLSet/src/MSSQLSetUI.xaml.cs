namespace MSSQLSet
{
	/// <summary>
	/// This holds only a settable server name string, and its constructor sets nothing.
	/// </summary>
	public class MSSQLSetUI
	{
		public string ServerNameTextBox { get; set; }
		public MSSQLSetUI()
		{
		}
	}
}
