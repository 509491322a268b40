/*
 * Runs JalbeZo's RFID port screen under Mono, with scanner.py processes on the far end of the
 * serial ports. Machine seeds machine 1's User and CPTSD96PARA rows and Cyverio.ini, so the form
 * knows the dispenser and iCAMS1000 ports, and empties the registry list of serial ports;
 * ListPorts then fills that list. Start shows Form_Main while a timer closes any message box it
 * raises. The helpers reach private members by reflection: Row finds a port's row in struMain,
 * Click fires a menu item or a handler, and Receive runs the port's receive code directly. Pump
 * keeps the message loop running until a condition holds or time runs out.
 */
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
        /// <summary>
        /// Reflection flags that cover public and private instance members.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Mono keeps the registry root it first used, so all tests share one (the peers find it the same way).
        static JalbeZoFormMainTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "jalbezo-registry-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// A Windows Forms timer, so it ticks every 100 ms only while Pump or the form runs the
        /// message loop.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };

        /// <summary>A working folder with JalbeZo's data: machine 1 on drive D, dispenser on COM(n+1), iCAMS1000 on COMcams.</summary>
        static WorkFolder Machine(int dyeComPortNo, int cams)
        {
            // The caller disposes the returned folder, as the using statements in the tests do.
            var work = new WorkFolder();
            work.Sql(work.NewMdb("User", @"C:\MelroRia\User\User.mdb"), "INSERT INTO [User] (nMachineNo, strDataDrive) VALUES (1, 'D')");
            work.Sql(work.NewMdb("CPTSDUTL", @"D:\MelroRia\Data\M1\CptSDUtl.mdb"), "INSERT INTO CPTSD96PARA (nWksNo, nDyeComPortNo) VALUES (1, " + dyeComPortNo + ")");
            File.WriteAllText(@"C:\MelroRia\Profile\Cyverio.ini", "[MELRORIA_CAMS]\r\nCOMPORT=" + cams + "\r\n");
            // Passing false lets the delete go through when the key is absent, so each test starts
            // with no ports listed.
            Registry.LocalMachine.DeleteSubKeyTree(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
            return work;
        }

        /// <summary>Lists ports in SERIALCOMM as Windows would.</summary>
        static void ListPorts(params string[] ports)
        {
            // The value name is \Device\ plus the port, and its data is the port name.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
                foreach (string port in ports) key.SetValue(@"\Device\" + port, port);
        }

        /// <summary>Shows the form, answering its message boxes with OK.</summary>
        Form_Main Start()
        {
            closer.Tick += (s, e) =>
            {
                // The open forms are copied first, because closing one while enumerating
                // Application.OpenForms would change the collection.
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

        /// <summary>Starts the scanner peer of stubs/serial on a port in the working folder; Send scans a tag (raw: sends hex bytes).</summary>
        sealed class Scanner : IDisposable
        {
            readonly Process peer;

            public Scanner(string port, bool raw = false)
            {
                var start = new ProcessStartInfo("python3", Path.Combine(Repo.Root, "stubs", "serial", "scanner.py") + " " + port + (raw ? " --raw" : ""))
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                peer = Process.Start(start);
                // Waits until the peer prints its first line before any tag is sent.
                peer.StandardOutput.ReadLine();
            }

            public void Send(string tag)
            {
                peer.StandardInput.WriteLine(tag);
                peer.StandardInput.Flush();
            }

            public void Dispose()
            {
                // Closing stdin ends the peer's input, and the process is then awaited.
                peer.StandardInput.Close();
                peer.WaitForExit();
            }
        }

        static RFID_ITEM_Stru Row(Form_Main form, string port)
        {
            // struMain is private, so it is read by reflection. Array.Find returns the default
            // value when no row has that port.
            var main = (FORM_MAIN_Stru)typeof(Form_Main).GetField("struMain", Any).GetValue(form);
            return Array.Find(main.struCellRFID.struRFID, row => row.strComport == port);
        }

        static bool Pump(Func<bool> done, int ms = 5000)
        {
            var clock = Stopwatch.StartNew();
            // DoEvents lets queued window messages, including the closer timer's ticks, run
            // between checks every 20 ms.
            while (!done() && clock.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
            // done is checked once more, so a condition met right at the timeout still counts.
            return done();
        }

        /// <summary>Clicks a menu item, or runs an event handler as the control would.</summary>
        static void Click(Form_Main form, string member)
        {
            // A field with that name is taken as a menu item. Otherwise the name must be a handler
            // with the (sender, EventArgs) shape, which is called with a null sender.
            object item = typeof(Form_Main).GetField(member, Any)?.GetValue(form);
            if (item != null) ((ToolStripMenuItem)item).PerformClick();
            else typeof(Form_Main).GetMethod(member, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the port's receive code once, as DataReceived does.</summary>
        static void Receive(UserCtrl_Comport port)
        {
            // The handler is called with a null sender and null event arguments.
            typeof(UserCtrl_Comport).GetMethod("serialPort_DataReceived", Any).Invoke(port, new object[] { null, null });
        }

        static int Ini(string section, string key)
        {
            // -1 comes back when the key is missing.
            return new VelroDor.Class_Ini().GetInt(@"C:\MelroRia\Profile\iCAMS.ini", section, key, -1);
        }

        [Fact]
        public void ScanShowsTheTagOnItsRow()
        {
            using (Machine(5, 4))
            using (var scanner = new Scanner("COM3"))
            {
                Form_Main form = Start();
                scanner.Send("1A2F00112233");
                // 6703 is hex 1A2F, the first four digits of the scanned tag.
                Assert.True(Pump(() => Row(form, "COM3").lblScanValue.Text == "6703"));
                form.Close();
            }
        }

        [Fact]
        public void SaveWritesTheRolesAndClearResetsThem()
        {
            // COM6 is the dispenser's port and COM4 the iCAMS1000's; Clear keeps each one's in-use message.
            using (Machine(5, 4))
            using (var scanner = new Scanner("COM3"))
            {
                ListPorts("COM4", "COM6");
                var language = new Class_Language();
                // The first pass saves the chosen role; the second clears all roles before saving.
                foreach (bool clear in new[] { false, true })
                {
                    Form_Main form = Start();
                    scanner.Send("00FF");
                    // Tag 00FF shows as 255.
                    Assert.True(Pump(() => Row(form, "COM3").lblScanValue.Text == "255"));
                    Row(form, "COM3").cbTarget.SelectedIndex = 1; // Color Cans
                    Click(form, "cb_Target" + Row(form, "COM3").lblNo.Text + "_DropDownClosed"); // the ports are listed in Mono's registry order
                    if (clear) Click(form, "clearToolStripMenuItem");
                    Click(form, "saveToolStripMenuItem");
                    // The role picked for COM3 is saved as 3 under PRODUCT_CODE; after Clear it is
                    // 0.
                    Assert.Equal(clear ? 0 : 3, Ini("RFID", "PRODUCT_CODE"));
                    Assert.Equal(language.ComportInUsing("Was setted in Disp."), Row(form, "COM6").lblScanValue.Text);
                    Assert.Equal(language.ComportInUsing("Was setted in Cams1000"), Row(form, "COM4").lblScanValue.Text);
                }
            }
        }

        [Fact]
        public void FrameThatFailsToParseDoesNotJamThePort()
        {
            using (new WorkFolder())
            using (var scanner = new Scanner("COM3"))
            {
                var port = new UserCtrl_Comport();
                string value = null;
                port.OnRFID_GetValue += (s, e) => value = e.Info.strRFID;
                port.Comport = "COM3";
                // "1G" is not hex, so parsing this frame fails.
                scanner.Send("1G");
                // Pumps for 500 ms with no condition, giving the bad frame time to be read.
                Pump(() => false, 500);
                scanner.Send("1A2F");
                // The next good frame still arrives, so the failure left the port reading.
                Assert.True(Pump(() => value == "6703"));
                port.CloseComport();
            }
        }

        [Fact]
        public void TagAfterNoiseIsRead()
        {
            using (new WorkFolder())
            using (var scanner = new Scanner("COM3", true))
            using (var port = new UserCtrl_Comport())
            {
                string value = null;
                port.OnRFID_GetValue += (s, e) => value = e.Info.strRFID;
                port.Comport = "COM3";
                scanner.Send("0D0A" + "0231413246" + "03"); // CR LF, then STX "1A2F" ETX
                Assert.True(Pump(() => value == "6703"));
            }
        }

        [Fact]
        public void UnfinishedFramesAreDroppedOffTheUIThread()
        {
            using (new WorkFolder())
            using (var scanner = new Scanner("COM3", true))
            using (var port = new UserCtrl_Comport())
            {
                string value = null;
                port.OnRFID_GetValue += (s, e) => value = e.Info.strRFID;
                port.Comport = "COM3";
                foreach (string bytes in new[] { "0241", "0242", "023141324603" }) // STX "A", STX "B", STX "1A2F" ETX
                {
                    // The pause gives the peer time to write the bytes before they are read.
                    scanner.Send(bytes);
                    Thread.Sleep(200);
                    System.Threading.Tasks.Task.Run(() => Receive(port)).Wait(); // a pool thread has no message loop
                    Thread.Sleep(1000);
                }
                // The two unfinished STX frames leave nothing in front of the complete one.
                Assert.Equal("6703", value);
            }
        }

        [Fact]
        public void TagsArrivingWhileThePortIsReadAreKept()
        {
            using (new WorkFolder())
            using (var scanner = new Scanner("COM3"))
            using (var port = new UserCtrl_Comport())
            {
                int tags = 0;
                port.OnRFID_GetValue += (s, e) => tags++;
                port.Comport = "COM3";
                // Each tag goes out once the one before it was read (or lost), so no read holds two.
                var sender = new Thread(() => { for (int i = 1; i <= 30; i++) { scanner.Send("1A2F"); SpinWait.SpinUntil(() => tags >= i, 300); } });
                sender.Start();
                while (sender.IsAlive) Receive(port);
                // All 30 tags must be reported, each exactly once.
                Assert.Equal(30, tags);
            }
        }

        [Fact]
        public void PortsInUseAreFlagged()
        {
            // COM7 is both the dispenser's and the iCAMS1000's port; Mono's registry lists it before COM5, which
            // cannot be opened (no ./COM5).
            using (Machine(6, 7))
            {
                ListPorts("COM5", "COM7");
                Form_Main form = Start();
                var language = new Class_Language();
                // One port set for both devices gets the combined in-use message.
                Assert.Equal(language.ComportInUsing("Was setted in Disp. and Cams1000"), Row(form, "COM7").lblScanValue.Text);
                Assert.Equal(language.ComportInUsing("Was used by some program"), Row(form, "COM5").lblScanValue.Text);
                form.Close();
            }
        }
    }
}
