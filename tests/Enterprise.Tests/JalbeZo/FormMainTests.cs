using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalbeZo;
using Microsoft.Win32;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class JalbeZoFormMainTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };

        /// <summary>A working folder with 007's data: machine 1 on drive D, dispenser on COM(n+1), iCAMS1000 on COMcams.</summary>
        static WorkFolder Machine(int dyeComPortNo, int cams)
        {
            var work = new WorkFolder();
            work.Sql(work.NewMdb("User", @"C:\MelroRia\User\User.mdb"), "INSERT INTO [User] (nMachineNo, strDataDrive) VALUES (1, 'D')");
            work.Sql(work.NewMdb("CPTSDUTL", @"D:\MelroRia\Data\M1\CptSDUtl.mdb"), "INSERT INTO CPTSD96PARA (nWksNo, nDyeComPortNo) VALUES (1, " + dyeComPortNo + ")");
            File.WriteAllText(@"C:\MelroRia\Profile\Cyverio.ini", "[MELRORIA_CAMS]\r\nCOMPORT=" + cams + "\r\n");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work.Path, "registry"));
            return work;
        }

        /// <summary>Lists ports in SERIALCOMM as Windows would.</summary>
        static void ListPorts(params string[] ports)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
                foreach (string port in ports) key.SetValue(@"\Device\" + port, port);
        }

        /// <summary>Shows the form, answering its message boxes with OK.</summary>
        Form_Main Start()
        {
            closer.Tick += (s, e) =>
            {
                var open = new List<Form>();
                foreach (Form box in Application.OpenForms) open.Add(box);
                foreach (Form box in open) if (box.GetType().Name == "MessageBoxForm") box.Close();
            };
            closer.Start();
            var form = new Form_Main();
            form.Show();
            return form;
        }

        public void Dispose()
        {
            closer.Dispose();
        }

        static RFID_ITEM_Stru Row(Form_Main form, string port)
        {
            var main = (FROM_MAIN_Stru)typeof(Form_Main).GetField("struMain", Any).GetValue(form);
            return Array.Find(main.struCellRFID.struRFID, row => row.strComport == port);
        }

        static bool Pump(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        [Fact]
        public void PortsInUseAreFlagged()
        {
            // COM7 is both the dispenser's and the iCAMS1000's port and is listed before COM5, which cannot be opened.
            using (Machine(6, 7))
            {
                ListPorts("COM5", "COM7");
                Form_Main form = Start();
                var language = new Class_Language();
                Assert.Equal(language.ComporInUsing("Was setted in Disp. and Cams1000"), Row(form, "COM7").lblScanValue.Text);
                Assert.Equal(language.ComporInUsing("Was used by some program"), Row(form, "COM5").lblScanValue.Text);
                form.Close();
            }
        }
    }
}
