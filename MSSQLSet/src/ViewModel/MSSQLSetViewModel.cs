/*
 * Backs the settings window by holding connection parameters prefilled with defaults and exposing
 * a save command bound with the password box as its parameter. Saving copies that box's password
 * into the parameters, writes server, database and user under the MSSQL section of an ini file
 * beside the entry assembly, and passes the password to SecureApi. It then reports success, or any
 * exception's message, in a message box.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CptSecuLib;
using CydeRen;

namespace MSSQLSet.ViewModel
{
	public class MSSQLSetViewModel
	{
		public MSSQLParameter Parameter { get; set; }

		public bool CanSave => true;

		private RelayCommand _saveCommand;
		public ICommand SaveCommand
		{
			get
			{
				if (this._saveCommand == null)
				{
					// Created on first access and then reused; CanSave is always true, so the
					// command is always enabled.
					this._saveCommand = new RelayCommand(param => this.Save(param),
						param => CanSave);
				}

				return this._saveCommand;
			}
		}

		private void Save(object parameter)
		{
			// Any other parameter, including null, leaves the current Password as it was.
			if (parameter is PasswordBox passwordBox)
			{
				Parameter.Password = ConvertToUnsecureString(passwordBox.SecurePassword);
			}

			try
			{
				var ini = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\MSSQLSet.ini";
				WinApi.IniWriteValue("MSSQL", "SERVERNAME", Parameter.ServerName, ini);
				WinApi.IniWriteValue("MSSQL", "DATABASE", Parameter.DatabaseName, ini);
				WinApi.IniWriteValue("MSSQL", "USER", Parameter.UserName, ini);

				SecureApi.EncryptAESToFile(Parameter.Password, "MSSQLSet.pwd");

				MessageBox.Show("Create Scuess", "Information",
					MessageBoxButton.OK, MessageBoxImage.Information);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		private string ConvertToUnsecureString(SecureString securePassword)
		{
			if (securePassword == null)
			{
				return string.Empty;
			}

			IntPtr unmanagedString = IntPtr.Zero;
			try
			{
				unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
				return Marshal.PtrToStringUni(unmanagedString);
			}
			finally
			{
				// Zeroes the unmanaged copy before freeing it, so the plain text remains only in
				// the returned managed string.
				Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
			}
		}
		public MSSQLSetViewModel()
		{
			this.Parameter = new MSSQLParameter()
			{
				ServerName = @"(local)",
				IsSQLAuth = true,
				UserName = @"sa",
				Password = string.Empty,
				DatabaseName = @"cyverio"
			};
		}
	}
}
