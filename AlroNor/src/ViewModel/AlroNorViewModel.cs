/*
 * Models a recipe cup line for display: an eight-slot turntable and a 29-slot conveyor loop, each
 * held in two parallel lists, with cup records copied from slot to slot as the step methods are
 * called. StartDispense clears every holder and loads the run's queue through the repositories.
 * After that, Forward, DTForward, CF3Forward and CF3ForwardNoRecipe shift the holders one slot and
 * fill slot 0 from the queue, from swapDyeTableViewModel or with a blank, using queueIndex to pick
 * the next entry. RecipeDispOver and RecipeDispError read a queue code from a report ini and mark
 * the matching queue entry and holders. With a robot configured, each conveyor step inserts a
 * Take_c row for the cup at index 21, PositionACanTake inserts a Take_t row for index 13, and a
 * background task started by the constructor polls Take_t about once a second, posts WM_COMMAND
 * messages to the window it finds and marks index 13 on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ValbetorSecuLib;
using Dapper;
using AlroNor.View;
using System.Data.SqlClient;
using AlroNor.DAL;
using CydeRen;
using DalleTor.ObjectModel;

using System.Security.Principal;
using System.Windows.Controls;

namespace AlroNor.ViewModel
{
    /// <summary>
    /// View model for the monitor board. DyeTableViewModels and DispTurnTableList both hold the
    /// eight turntable holders, and CupHolderList and ConveyerDashBoardList both hold the 29
    /// conveyor slots. Each pair is indexed alike, and every move or mark updates both lists of a
    /// pair, so a change to one must be made to the other too.
    /// </summary>
    public class AlroNorViewModel : INotifyPropertyChanged
    {
        public const int WM_USER = 0x0400;
        private const int WM_COMMAND = 0x0111;
        /// <summary>
        /// MOVE_COMMAND and SKIP_MOVE_COMMAND are sent as the wParam of a WM_COMMAND, with lParam
        /// 0, to the window the polling task finds. MOVE_COMMAND follows a TakeFlg 1 answer.
        /// SKIP_MOVE_COMMAND follows a TakeFlg 2 answer or, with no robot, is sent while a
        /// transport-flagged cup sits at conveyor index 13.
        /// </summary>
        private const int MOVE_COMMAND = 3554;
        private const int SKIP_MOVE_COMMAND = 3555;

        private bool positionASensorOn;

        /// <summary>
        /// Counts flagged Forward steps and wraps at 29, the conveyor length; StartDispense zeroes
        /// it.
        /// </summary>
        private int cupCount = 0;

        /// <summary>
        /// Index of the next queue entry for turntable slot 0. Only StartDispense sets it back to
        /// 0. Each step adds one, even past the end of the queue, and Forward uses how far it is
        /// past the end to drain the turntable.
        /// </summary>
        private int queueIndex = 0;

        /// <summary>
        /// False until a run is started. While it is false, Forward and CF3Forward call
        /// CupFallingFirst instead of taking entries from the queue, and DTForward does nothing.
        /// StartDispense sets it false while it resets and true once the queue is loaded. It is
        /// only ever set true after queue exists, so the queue reads guarded by it never meet a
        /// null queue.
        /// </summary>
        private bool cupFallingFirstFlag;

        /// <summary>
        /// Filled by StartDispense and QueueAppend from UserRepositoryAccess and passed to the
        /// repositories they create; it is fetched again on each of those calls.
        /// </summary>
        private User user;

        private ObservableCollection<CupHolder> _dyeTableViewModels;
        /// <summary>
        /// The run's recipe queue in load order. It stays null until the first StartDispense, which
        /// clears it on later runs instead of replacing it, and QueueAppend adds to its end.
        /// Entries are not removed during a run, so queueIndex and queueIndex - 8 index it
        /// directly.
        /// </summary>
        private ObservableCollection<WaitDispRecipe> queue;
        private ObservableCollection<CupHolder> _cupHolderList;
        private ObservableCollection<ConveyerDashBoard> _conveyerDashBoardList;
        private ObservableCollection<DispTurnTable> _dispTurnTableList;

        private string _winMsg;
        private string _information1;
        private string _information2;
        private string _information3;
        private string _information4;
        private string _information5;
        private string _takeCupMessage;

        /// <summary>
        /// Created on the first read of ConfigCommand and reused after that.
        /// </summary>
        private ICommand configCommand;

        public ObservableCollection<CupHolder> DyeTableViewModels {
            get { return _dyeTableViewModels; }
            set
            {
                _dyeTableViewModels = value;
                this.RaisePropertyChanged("DyeTableViewModels");
            }
        }

        public ObservableCollection<CupHolder> CupHolderList
        {
            get { return _cupHolderList; }
            set
            {
                _cupHolderList = value;
                this.RaisePropertyChanged("CupHolderList");
            }
        }

        public ObservableCollection<ConveyerDashBoard> ConveyerDashBoardList
        {
            get { return _conveyerDashBoardList; }
            set
            {
                _conveyerDashBoardList = value;
                this.RaisePropertyChanged("ConveyerDashBoardList");
            }
        }

        public ObservableCollection<DispTurnTable> DispTurnTableList
        {
            get { return _dispTurnTableList; }
            set
            {
                _dispTurnTableList = value;
                this.RaisePropertyChanged("DispTurnTableList");
            }
        }

        /// <summary>
        /// Set only in the constructor, so it needs no change notice.
        /// </summary>
        public string AppTitle { get; set; }

        /// <summary>
        /// Forward, DTForward, CupFallingFirst, RecipeDispOver, RecipeDispError, StartDispense and
        /// QueueAppend each write a fixed text here on entry, even when the call then does nothing
        /// else.
        /// </summary>
        public string WinMsg
        {
            get { return _winMsg; }
            set
            {
                _winMsg = value;
                this.RaisePropertyChanged("WinMsg");
            }
        }

        /// <summary>
        /// Information1 to Information3 form a three-line log. RecipeDispOver and RecipeDispError
        /// move 2 to 3 and 1 to 2 before writing the new line to 1, so the oldest line is lost on
        /// each report. StartDispense empties them.
        /// </summary>
        public string Information1
        {
            get { return _information1; }
            set
            {
                _information1 = value;
                this.RaisePropertyChanged("Information1");
            }
        }

        public string Information2
        {
            get { return _information2; }
            set
            {
                _information2 = value;
                this.RaisePropertyChanged("Information2");
            }
        }

        public string Information3
        {
            get { return _information3; }
            set
            {
                _information3 = value;
                this.RaisePropertyChanged("Information3");
            }
        }

        public string Information4
        {
            get { return _information4; }
            set
            {
                _information4 = value;
                this.RaisePropertyChanged("Information4");
            }
        }

        public string Information5
        {
            get { return _information5; }
            set
            {
                _information5 = value;
                this.RaisePropertyChanged("Information5");
            }
        }

        /// <summary>
        /// Set by DisplayTakeOutCupTip and emptied by ClearTakeOutCup.
        /// </summary>
        public string TakeCupMessage
        {
            get { return _takeCupMessage; }
            set
            {
                _takeCupMessage = value;
                this.RaisePropertyChanged("TakeCupMessage");
            }
        }

        /// <summary>
        /// Each execution builds a new ConfigViewModel and ConfigView and shows the view modally.
        /// ShowDialog blocks the calling thread until the window closes.
        /// </summary>
        public ICommand ConfigCommand => configCommand ?? (configCommand = new ActionCommand(() =>
        {
            var configViewModel = new ConfigViewModel();
            ConfigView configView = new ConfigView(configViewModel);
            configView.ShowDialog();
        }));

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters pass their own names as string literals, so a renamed property needs its literal
        /// changed too, or bound views stop updating.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True unless the ROBOT/OFFLINE entry of AlroNor.ini is "1". The Take_t and Take_c tables
        /// are read and written only while it is true, and it chooses between the database path and
        /// the offline path in the polling task.
        /// </summary>
        private bool hasRobot = true;

        /// <summary>
        /// Queue codes reported by RecipeDispOver and RecipeDispError. Each set is emptied once it
        /// holds 100 codes, just before the next add, and StartDispense empties both.
        /// </summary>
        private HashSet<int> overQueueId = new HashSet<int>();
        private HashSet<int> errorQueueId = new HashSet<int>();

        /// <summary>
        /// QueueIds of the slots that ClearTakeOutCup empties, with its own clearing at 100
        /// entries; StartDispense empties it.
        /// </summary>
        private HashSet<int> clearCupQueueId = new HashSet<int>();

        /// <summary>
        /// Filled by the polling task from the cup at conveyor index 13: takeOutQueueId on a
        /// TakeFlg 1 answer and notTakeOutQueueId on a TakeFlg 2 answer. StartDispense doesn't
        /// clear these two, and no size limit is applied to them.
        /// </summary>
        private HashSet<int> takeOutQueueId = new HashSet<int>();
        private HashSet<int> notTakeOutQueueId = new HashSet<int>();

        /// <summary>
        /// Holds the cup that DTForward rotates out of turntable slot 7 until CF3Forward moves it
        /// onto conveyor slot 0 and blanks it. Only the latest DTForward is kept, so a second
        /// rotation before CF3Forward overwrites the first cup's copy.
        /// </summary>
        private CupHolder swapDyeTableViewModel = new CupHolder();

        /// <summary>
        /// Builds the four holder lists, reads the SQL settings once for the polling task and
        /// starts that task. The task loops without end and has no cancellation, so it runs as long
        /// as the process does.
        /// </summary>
        public AlroNorViewModel()
        {
            AppTitle = "CADS Monitor";

            Information1 = "";

            Information2 = "";

            Information3 = "";

            Information4 = "";

            // All four lists must exist before the Task.Run below, because the polling task
            // indexes CupHolderList[13] and ConveyerDashBoardList[13] on its first pass.
            InitDyeTableStruct();
            InitCupHolderStruct();
            InitConveyerDashBoardStruct();
            InitDispTurnTableStruct();

            // The SQL settings file is found next to the executable. MSSQLSet.pwd and AlroNor.ini
            // are relative paths, so they resolve against the current directory.
            string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

            string passwordFileName = @"MSSQLSet.pwd";

            string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
            string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
            string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
            // The password is decrypted once here. The polling task builds its connection string
            // from these values on each pass, so SQL setting changes reach the task only after a
            // restart. The step methods read the settings again on each call.
            string password = SecureApi.DecryptAESFromFile(passwordFileName);

            string isOffline = WinApi.IniReadValue("ROBOT", "OFFLINE", ".\\" + "AlroNor.ini");
            // Any OFFLINE value other than "1", including an empty one, counts as having a robot.
            hasRobot = !isOffline.Equals("1");

            // Task.Run puts the loop on a thread-pool thread. On the robot path, every change it
            // makes to the holder lists goes through the dispatcher.
            Task.Run(() =>
            {
                while (true)
                {
                    // The condition is always false, so SpinUntil returns only when its 1000 ms
                    // timeout ends. This paces each pass to about a second plus the time the pass
                    // itself takes.
                    SpinWait.SpinUntil(() => { return false; }, 1000);

                    // Re-read on every pass, so the window is found even if the dispenser starts
                    // after this program. FindWindow takes the class name first.
                    string windowTitle = WinApi.IniReadValue("MELRORIA_CADS", "TITLE", "C:\\MelroRia\\Profile\\cyverio.ini");
                    string windowClassName = WinApi.IniReadValue("MELRORIA_CADS", "CLASS_NAME", "C:\\MelroRia\\Profile\\cyverio.ini");

                    // IntPtr.Zero when no window matches. The posts below are then skipped, but
                    // the database rows are still deleted and the holders still marked.
                    var handle = WinApi.FindWindow(windowClassName, windowTitle);

                    if (hasRobot)
                    {
                        string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";

                        // Only the newest non-zero answer is acted on. The DELETE below then
                        // removes every non-zero row, so older answers still in the table are
                        // dropped unread. Rows with TakeFlg 0, as written by PositionACanTake, are
                        // not matched and stay in the table.
                        string queryString = "SELECT TOP 1 RecipeCode, RecipeVer, RecipeName, PotSize, TakeFlg, RecordTime, TakeTime, LastUpdate FROM Take_t WHERE TakeFlg <> 0 ORDER BY RecordTime DESC";

                        // Runs only after a TakeFlg 1 or 2 answer has been handled.
                        string execString = "DELETE FROM Take_t WHERE TakeFlg <> 0";

                        // A new connection per pass. An exception from Open or a query is only
                        // written to the console, and polling goes on with the next pass.
                        using (SqlConnection conn = new SqlConnection(connString))
                        {
                            try
                            {
                                conn.Open();

                                // Dapper maps the selected columns onto NotifyRecipe properties of
                                // the same names; TOP 1 yields at most one row.
                                var res = conn.Query<NotifyRecipe>(queryString);
                                if (res.Any())
                                {
                                    // Conveyor index 13 (Position 14), the same slot PositionACanTake
                                    // reports.
                                    int index = 13;
                                    // Only 1 and 2 are handled. Any other non-zero TakeFlg leaves
                                    // the table as it is, so the same row is read again on the
                                    // next pass until a newer non-zero row arrives or
                                    // StartDispense empties the table.
                                    switch (res.First().TakeFlg)
                                    {
                                        case 1:
                                            {
                                                if (handle != IntPtr.Zero)
                                                {
                                                    // PostMessage queues the command and returns without
                                                    // waiting for the window to handle it.
                                                    WinApi.PostMessage(handle, WM_COMMAND, MOVE_COMMAND, 0);
                                                }

                                                // If this DELETE throws, the catch below skips the
                                                // UI update, and the next pass finds the same row
                                                // and posts MOVE_COMMAND again.
                                                conn.Execute(execString);

                                                // Dispatcher.Invoke runs the update on the UI thread
                                                // and waits for it to finish. The slot is checked at
                                                // the moment of the update, not when the row was
                                                // read.
                                                Application.Current.Dispatcher.Invoke(() =>
                                                {
                                                    // An empty index 13 is still answered and its rows
                                                    // deleted, but no holder is marked.
                                                    if (!String.IsNullOrEmpty(CupHolderList[index].RecipeCode))
                                                    {
                                                        CupHolderList[index].TransportFlag = true;
                                                        // RecipeDispOver leaves a state of 3 in place, while
                                                        // RecipeDispError overwrites it with 2.
                                                        CupHolderList[index].RecipeState = 3;
                                                        ConveyerDashBoardList[index].TransportFlag = true;
                                                        ConveyerDashBoardList[index].RecipeState = 3;
                                                        takeOutQueueId.Add(CupHolderList[index].QueueId);
                                                    }
                                                });
                                            }
                                            break;
                                        case 2:
                                            {
                                                if (handle != IntPtr.Zero)
                                                {
                                                    WinApi.PostMessage(handle, WM_COMMAND, SKIP_MOVE_COMMAND, 0);
                                                }

                                                // Unlike case 1, the holder is updated before the
                                                // DELETE. A failing DELETE therefore lets the next
                                                // pass post SKIP_MOVE_COMMAND and mark the same cup
                                                // again.
                                                Application.Current.Dispatcher.Invoke(() =>
                                                {
                                                    if (!String.IsNullOrEmpty(CupHolderList[index].RecipeCode))
                                                    {
                                                        // Only TransportFlag is cleared here; RecipeState
                                                        // keeps its value.
                                                        CupHolderList[index].TransportFlag = false;
                                                        ConveyerDashBoardList[index].TransportFlag = false;

                                                        notTakeOutQueueId.Add(CupHolderList[index].QueueId);
                                                    }
                                                });

                                                conn.Execute(execString);
                                            }
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        };

                        // The offline block below is reached only when hasRobot is false.
                        continue;
                    }

                    // With no robot, a cup at index 13 whose TransportFlag is set gets
                    // SKIP_MOVE_COMMAND on every pass while it stays in that slot. An unflagged
                    // cup or an empty slot gets nothing.
                    int passIndex = 13;
                    if (!string.IsNullOrEmpty(CupHolderList[passIndex].RecipeCode))
                    {
                        if (CupHolderList[passIndex].TransportFlag)
                        {
                            if (handle != IntPtr.Zero)
                            {
                                WinApi.PostMessage(handle, WM_COMMAND, SKIP_MOVE_COMMAND, 0);
                            }
                        }
                    }
                }
                
            });

        }

        /// <summary>
        /// Places the eight turntable holders on a circle of radius 100 around (110, 110). Position
        /// i + 1 sits at 45 * (8 - i) + 270 degrees, which steps back 45 degrees per slot. Y is
        /// found by subtracting the sine from the centre.
        /// </summary>
        private void InitDyeTableStruct()
        {
            DyeTableViewModels = new ObservableCollection<CupHolder>();

            double deltaX = 45d;

            for (int i = 0; i < 8; i++)
            {
                CupHolder dyeModel = new CupHolder();

                dyeModel.Position = string.Format("{0}", i + 1);
                // Worked values: i = 0 gives 630 degrees, the same as 270, so (110, 210); i = 2
                // gives 180 degrees, so (10, 110); i = 4 gives 90 degrees, so (110, 10).
                dyeModel.LocationX = 110 + 100 * Math.Cos(Math.PI * (deltaX * (8 - i) + 270) / 180);
                dyeModel.LocationY = 110 - 100 * Math.Sin(Math.PI * (deltaX * (8 - i) + 270) / 180);
                // Angle falls by 45 per slot, from 360 at slot 0 to 45 at slot 7.
                dyeModel.Angle = 360d - deltaX * i;

                dyeModel.TransportFlag = false;
                dyeModel.PotSize = "";

                DyeTableViewModels.Add(dyeModel);
            }
        }

        /// <summary>
        /// Lays out the 29 conveyor holders as a loop, with list index equal to Position - 1.
        /// Positions 1 to 12 run along Y 290 from X 180 to 950. Position 13 is turned 270 degrees
        /// at the right end. Positions 14 to 27 run back along Y 430 from X 1020 to 110, and
        /// Positions 28 and 29 go up the left side at X 40.
        /// </summary>
        private void InitCupHolderStruct()
        {
            CupHolderList = new ObservableCollection<CupHolder>();

            int d = 70;

            for (int i = 1; i <= 12; i++)
            {
                // X = 70 * i + 110, so Position 1 is at 180 and Position 12 at 950.
                CupHolder cupHolder = new CupHolder() { Position = i.ToString(), LocationX = d * i + 110, LocationY = 290d, Angle = 0, TransportFlag = false, PotSize = "" };

                CupHolderList.Add(cupHolder);
            }

            {
                int i = 13;
                // The only holder with a rotation centre set; it sits between the two rows at Y
                // 360.
                CupHolder cupHolder = new CupHolder() { Position = i.ToString(), LocationX = d * i + 110, LocationY = 360d, CenterX = 0, CenterY = 8, Angle = 270, TransportFlag = false, PotSize = "" };
                CupHolderList.Add(cupHolder);
            }

            for (int i = 14; i <= 27; i++)
            {
                // X = 70 * (27 - i) + 110 counts down. Position 14 (index 13, the slot read by the
                // polling task and PositionACanTake) is at 1020, and Position 22 (index 21, the
                // slot the conveyor steps report) is at 460.
                CupHolder cupHolder = new CupHolder() { Position = i.ToString(), LocationX = d * (27 - i) + 110, LocationY = 430d, Angle = 0, TransportFlag = false, PotSize = "" };
                CupHolderList.Add(cupHolder);
            }

            {
                int i = 28;
                // Positions 28 and 29 stack at X 40, leading from the bottom row's left end back
                // up to the top row.
                CupHolder cupHolder = new CupHolder() { Position = i.ToString(), LocationX = 40, LocationY = 360d, Angle = 0, TransportFlag = false, PotSize = "" };
                CupHolderList.Add(cupHolder);
            }

            {
                int i = 29;
                CupHolder cupHolder = new CupHolder() { Position = i.ToString(), LocationX = 40, LocationY = 290d, Angle = 0, TransportFlag = false, PotSize = "" };
                CupHolderList.Add(cupHolder);
            }
        }

        /// <summary>
        /// All 29 entries share LocationX 100 and LocationY 60, so only Position, 1 to 29, tells
        /// them apart. As in CupHolderList, list index equals Position - 1.
        /// </summary>
        private void InitConveyerDashBoardStruct()
        {
            ConveyerDashBoardList = new ObservableCollection<ConveyerDashBoard>();

            for (int i = 0; i <29; i++)
            {
                ConveyerDashBoard conveyerDashBoardModel = new ConveyerDashBoard()
                {
                    Position = i + 1,
                    QueueId = 0,
                    RecipeCode = null,
                    RecipeVersion = 0,
                    LocationX = 100,
                    LocationY = 60,
                    TransportFlag = false,
                    PotSize = "",
                    PatternMemoColor = Colors.Transparent
                };

                ConveyerDashBoardList.Add(conveyerDashBoardModel);
            }
        }

        /// <summary>
        /// Eight entries, Position 1 to 8, matching DyeTableViewModels by index.
        /// </summary>
        private void InitDispTurnTableStruct()
        {
            DispTurnTableList = new ObservableCollection<DispTurnTable>();

            for (int i = 0; i < 8; i++)
            {
                DispTurnTable dispTurnTableModel = new DispTurnTable()
                {
                    Position = i + 1,
                    QueueId = 0,
                    RecipeCode = null,
                    RecipeVersion = 0,
                    LocationX = 100,
                    LocationY = 60,
                    RecipeState = 0,
                    PatternMemoColor = Colors.Transparent,
                    TransportFlag = false,
                    PotSize = ""
                };

                DispTurnTableList.Add(dispTurnTableModel);
            }
        }

        /// <summary>
        /// Advances the turntable and the conveyor together by one slot. With cupFallingFirstFlag
        /// set, it shifts both lists of each pair and loads turntable slot 0 from queue[queueIndex]
        /// and conveyor slot 0 from queue[queueIndex - 8]. When a robot is configured it reports
        /// the cup now at conveyor index 21, then advances queueIndex. Otherwise it only calls
        /// CupFallingFirst.
        /// </summary>
        public void Forward()
        {
            WinMsg = "輸送帶前進一格";

            // Index 21 is Position 22 in CupHolderList.
            int passIndex = 21;

            if (cupFallingFirstFlag)
            {
                // The wrap is checked before the step is counted. After the 29th step the count
                // reads 29, and the 30th step resets it and leaves it at 1.
                if (cupCount >= 29)
                {
                    cupCount = 0;
                }

                // Copies run from the top index down, so each slot is read before it is
                // overwritten. Index 28's old contents are lost, and index 0 keeps its old
                // contents until slot 0 is written below.
                for (int i = 28; i >= 1; i--)
                {
                    CupHolderList[i].QueueId = CupHolderList[i - 1].QueueId;
                    CupHolderList[i].RecipeCode = CupHolderList[i - 1].RecipeCode;
                    CupHolderList[i].RecipeVersion = CupHolderList[i - 1].RecipeVersion;
                    CupHolderList[i].RecipeName = CupHolderList[i - 1].RecipeName;
                    CupHolderList[i].RecipeState = CupHolderList[i - 1].RecipeState;
                    CupHolderList[i].PatternMemoColor = CupHolderList[i - 1].PatternMemoColor;
                    CupHolderList[i].TransportFlag = CupHolderList[i - 1].TransportFlag;
                    CupHolderList[i].PotSize = CupHolderList[i - 1].PotSize;
                    //---------------------------------------------------------------
                    ConveyerDashBoardList[i].QueueId = ConveyerDashBoardList[i - 1].QueueId;
                    ConveyerDashBoardList[i].RecipeCode = ConveyerDashBoardList[i - 1].RecipeCode;
                    ConveyerDashBoardList[i].RecipeVersion = ConveyerDashBoardList[i - 1].RecipeVersion;
                    ConveyerDashBoardList[i].RecipeName = ConveyerDashBoardList[i - 1].RecipeName;
                    ConveyerDashBoardList[i].RecipeState = ConveyerDashBoardList[i - 1].RecipeState;
                    ConveyerDashBoardList[i].PatternMemoColor = ConveyerDashBoardList[i - 1].PatternMemoColor;
                    ConveyerDashBoardList[i].TransportFlag = ConveyerDashBoardList[i - 1].TransportFlag;
                    ConveyerDashBoardList[i].PotSize = ConveyerDashBoardList[i - 1].PotSize;
                }

                // Unlike DTForward, this shift doesn't wrap. Slot 7's cup drops out of the
                // turntable lists, and the conveyor picks that cup up from the queue instead.
                for (int i = 7; i >= 1; i--)
                {
                    DyeTableViewModels[i].QueueId = DyeTableViewModels[i - 1].QueueId;
                    DyeTableViewModels[i].RecipeCode = DyeTableViewModels[i - 1].RecipeCode;
                    DyeTableViewModels[i].RecipeVersion = DyeTableViewModels[i - 1].RecipeVersion;
                    DyeTableViewModels[i].RecipeName = DyeTableViewModels[i - 1].RecipeName;
                    DyeTableViewModels[i].RecipeState = DyeTableViewModels[i - 1].RecipeState;
                    DyeTableViewModels[i].PatternMemoColor = DyeTableViewModels[i - 1].PatternMemoColor;
                    DyeTableViewModels[i].TransportFlag = DyeTableViewModels[i - 1].TransportFlag;
                    DyeTableViewModels[i].PotSize = DyeTableViewModels[i - 1].PotSize;
                }
                for (int i = 7; i >= 1; i--)
                {
                    DispTurnTableList[i].QueueId = DispTurnTableList[i - 1].QueueId;
                    DispTurnTableList[i].RecipeCode = DispTurnTableList[i - 1].RecipeCode;
                    DispTurnTableList[i].RecipeVersion = DispTurnTableList[i - 1].RecipeVersion;
                    DispTurnTableList[i].RecipeName = DispTurnTableList[i - 1].RecipeName;
                    DispTurnTableList[i].RecipeState = DispTurnTableList[i - 1].RecipeState;
                    DispTurnTableList[i].PatternMemoColor = DispTurnTableList[i - 1].PatternMemoColor;
                    DispTurnTableList[i].TransportFlag = DispTurnTableList[i - 1].TransportFlag;
                    DispTurnTableList[i].PotSize = DispTurnTableList[i - 1].PotSize;
                }

                // Turntable slot 0 gets the next queue entry while one remains. Otherwise the
                // turntable side is blanked and the else branch keeps feeding the conveyor until
                // the queue has drained.
                if (queueIndex < queue.Count())
                {
                    DyeTableViewModels[0].QueueId = queue[queueIndex].Code;
                    DyeTableViewModels[0].RecipeCode = queue[queueIndex].RecipeCode;
                    DyeTableViewModels[0].RecipeVersion = queue[queueIndex].Version;
                    DyeTableViewModels[0].RecipeName = queue[queueIndex].RecipeName;
                    DyeTableViewModels[0].TransportFlag = queue[queueIndex].TransportFlag;
                    DyeTableViewModels[0].PotSize = queue[queueIndex].PotSize;
                    // RecipeState -1 marks an empty cup and 1 a recipe cup. A fresh turntable
                    // entry is never 2, because only the conveyor copy below looks at Finish.
                    if (queue[queueIndex].RecipeCode == "EmptyCup")
                        DyeTableViewModels[0].RecipeState = -1;
                    else
                        DyeTableViewModels[0].RecipeState = 1;
                    DyeTableViewModels[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;

                    // 滴液試管
                    if (queueIndex >= 8)
                    {
                        // queue[queueIndex - 8] was loaded on turntable slot 0 eight flagged steps
                        // ago and has just been shifted off slot 7. The conveyor therefore takes
                        // it from the queue, where its Finish value is current. Example: at
                        // queueIndex 10, slot 0 gets queue[10] and conveyor slot 0 gets queue[2].
                        // Below index 8, this branch doesn't write conveyor slot 0.
                        CupHolderList[0].QueueId = queue[queueIndex - 8].Code;
                        CupHolderList[0].RecipeCode = queue[queueIndex - 8].RecipeCode;
                        CupHolderList[0].RecipeVersion = queue[queueIndex - 8].Version;
                        CupHolderList[0].RecipeName = queue[queueIndex - 8].RecipeName;
                        CupHolderList[0].TransportFlag = queue[queueIndex - 8].TransportFlag;
                        CupHolderList[0].PotSize = queue[queueIndex - 8].PotSize;
                        if (queue[queueIndex - 8].RecipeCode == "EmptyCup")
                            CupHolderList[0].RecipeState = -1;
                        else
                        {
                            CupHolderList[0].RecipeState = 1;
                            // Finish 2 is set on the queue entry by RecipeDispOver or
                            // RecipeDispError, so a cup flagged while on the turntable shows state
                            // 2 once it reaches the conveyor. The 1 assigned just above is always
                            // replaced by one of these two values.
                            if (queue[queueIndex - 8].Finish == 2)
                                CupHolderList[0].RecipeState = 2;
                            else
                                CupHolderList[0].RecipeState = 1;
                        }
                        CupHolderList[0].PatternMemoColor = queue[queueIndex - 8].PatternMemoColor;

                        ConveyerDashBoardList[0].QueueId = queue[queueIndex - 8].Code;
                        ConveyerDashBoardList[0].RecipeCode = queue[queueIndex - 8].RecipeCode;
                        ConveyerDashBoardList[0].RecipeVersion = queue[queueIndex - 8].Version;
                        ConveyerDashBoardList[0].RecipeName = queue[queueIndex - 8].RecipeName;
                        ConveyerDashBoardList[0].TransportFlag = queue[queueIndex - 8].TransportFlag;
                        ConveyerDashBoardList[0].PotSize = queue[queueIndex - 8].PotSize;
                        if (queue[queueIndex - 8].RecipeCode == "EmptyCup")
                            ConveyerDashBoardList[0].RecipeState = -1;
                        else
                        {
                            ConveyerDashBoardList[0].RecipeState = 1;
                            if (queue[queueIndex - 8].Finish == 2)
                                ConveyerDashBoardList[0].RecipeState = 2;
                            else
                                ConveyerDashBoardList[0].RecipeState = 1;
                        }
                        ConveyerDashBoardList[0].PatternMemoColor = queue[queueIndex - 8].PatternMemoColor;
                    }

                    // 已對杯試管
                    DispTurnTableList[0].QueueId = queue[queueIndex].Code;
                    DispTurnTableList[0].RecipeCode = queue[queueIndex].RecipeCode;
                    DispTurnTableList[0].RecipeVersion = queue[queueIndex].Version;
                    DispTurnTableList[0].RecipeName = queue[queueIndex].RecipeName;
                    DispTurnTableList[0].TransportFlag = queue[queueIndex].TransportFlag;
                    DispTurnTableList[0].PotSize = queue[queueIndex].PotSize;
                    if (queue[queueIndex].RecipeCode == "EmptyCup")
                        DispTurnTableList[0].RecipeState = -1;
                    else
                        DispTurnTableList[0].RecipeState = 1;
                    DispTurnTableList[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;
                }
                else
                {
                    // Queue used up: turntable slot 0 is blanked with RecipeCode null and state 0,
                    // which differs from the -1 given to EmptyCup entries.
                    DyeTableViewModels[0].QueueId = 0;
                    DyeTableViewModels[0].RecipeCode = null;
                    DyeTableViewModels[0].RecipeVersion = 0;
                    DyeTableViewModels[0].RecipeName = null;
                    DyeTableViewModels[0].RecipeState = 0;
                    DyeTableViewModels[0].PatternMemoColor = Colors.Transparent;
                    DyeTableViewModels[0].TransportFlag = false;
                    DyeTableViewModels[0].PotSize = "";

                    // queueIndex - 8 picks the entry leaving the turntable, as above. With
                    // queue.Count 10, queueIndex 10 to 17 move queue[2] to queue[9] onto the
                    // conveyor. From 18 on, conveyor slot 0 is blanked, since every entry has left
                    // the turntable by then.
                    if (queueIndex >= queue.Count() + 8)
                    {
                        CupHolderList[0].QueueId = 0;
                        CupHolderList[0].RecipeCode = null;
                        CupHolderList[0].RecipeVersion = 0;
                        CupHolderList[0].RecipeName = null;
                        CupHolderList[0].RecipeState = 0;
                        CupHolderList[0].PatternMemoColor = Colors.Transparent;
                        CupHolderList[0].TransportFlag = false;
                        CupHolderList[0].PotSize = "";

                        ConveyerDashBoardList[0].QueueId = 0;
                        ConveyerDashBoardList[0].RecipeCode = null;
                        ConveyerDashBoardList[0].RecipeVersion = 0;
                        ConveyerDashBoardList[0].RecipeName = null;
                        ConveyerDashBoardList[0].RecipeState = 0;
                        ConveyerDashBoardList[0].PatternMemoColor = Colors.Transparent;
                        ConveyerDashBoardList[0].TransportFlag = false;
                        ConveyerDashBoardList[0].PotSize = "";

                    }
                    else if (queueIndex > 7)
                    {
                        CupHolderList[0].QueueId = queue[queueIndex - 8].Code;
                        CupHolderList[0].RecipeCode = queue[queueIndex - 8].RecipeCode;
                        CupHolderList[0].RecipeVersion = queue[queueIndex - 8].Version;
                        CupHolderList[0].RecipeName = queue[queueIndex - 8].RecipeName;
                        CupHolderList[0].TransportFlag = queue[queueIndex - 8].TransportFlag;
                        CupHolderList[0].PotSize = queue[queueIndex - 8].PotSize;
                        if (queue[queueIndex - 8].RecipeCode == "EmptyCup")
                            CupHolderList[0].RecipeState = -1;
                        else
                        {
                            CupHolderList[0].RecipeState = 1;
                            if (queue[queueIndex - 8].Finish == 2)
                                CupHolderList[0].RecipeState = 2;
                            else
                                CupHolderList[0].RecipeState = 1;
                        }
                        CupHolderList[0].PatternMemoColor = queue[queueIndex - 8].PatternMemoColor;

                        ConveyerDashBoardList[0].QueueId = queue[queueIndex - 8].Code;
                        ConveyerDashBoardList[0].RecipeCode = queue[queueIndex - 8].RecipeCode;
                        ConveyerDashBoardList[0].RecipeVersion = queue[queueIndex - 8].Version;
                        ConveyerDashBoardList[0].RecipeName = queue[queueIndex - 8].RecipeName;
                        ConveyerDashBoardList[0].TransportFlag = queue[queueIndex - 8].TransportFlag;
                        ConveyerDashBoardList[0].PotSize = queue[queueIndex - 8].PotSize;
                        if (queue[queueIndex - 8].RecipeCode == "EmptyCup")
                            ConveyerDashBoardList[0].RecipeState = -1;
                        else
                        {
                            ConveyerDashBoardList[0].RecipeState = 1;
                            if (queue[queueIndex - 8].Finish == 2)
                                ConveyerDashBoardList[0].RecipeState = 2;
                            else
                                ConveyerDashBoardList[0].RecipeState = 1;
                        }
                        ConveyerDashBoardList[0].PatternMemoColor = queue[queueIndex - 8].PatternMemoColor;
                    }
                    else
                    {
                        // Reached when the queue is used up before queueIndex reaches 8, for
                        // example queue.Count 3 at queueIndex 5, so no entry has left the
                        // turntable yet. The two lists differ here: CupHolderList gets RecipeCode
                        // "" and ConveyerDashBoardList gets "EmptyCup", both with state -1. The
                        // empty RecipeCode means the index-21 report and the polling task skip
                        // this holder when it gets there.
                        CupHolderList[0].QueueId = 0;
                        CupHolderList[0].RecipeCode = "";
                        CupHolderList[0].RecipeVersion = 0;
                        CupHolderList[0].RecipeName = "";
                        CupHolderList[0].TransportFlag = false;
                        CupHolderList[0].PotSize = "";
                        CupHolderList[0].RecipeState = -1;
                        CupHolderList[0].PatternMemoColor = Colors.Transparent;
                        ConveyerDashBoardList[0].QueueId = 0;
                        ConveyerDashBoardList[0].RecipeCode = "EmptyCup";
                        ConveyerDashBoardList[0].RecipeVersion = 0;
                        ConveyerDashBoardList[0].RecipeName = "";
                        ConveyerDashBoardList[0].TransportFlag = false;
                        ConveyerDashBoardList[0].PotSize = "";
                        ConveyerDashBoardList[0].RecipeState = -1;
                        ConveyerDashBoardList[0].PatternMemoColor = Colors.Transparent;
                    }

                    DispTurnTableList[0].QueueId = 0;
                    DispTurnTableList[0].RecipeCode = null;
                    DispTurnTableList[0].RecipeVersion = 0;
                    DispTurnTableList[0].RecipeName = null;
                    DispTurnTableList[0].RecipeState = 0;
                    DispTurnTableList[0].PatternMemoColor = Colors.Transparent;
                    DispTurnTableList[0].TransportFlag = false;
                    DispTurnTableList[0].PotSize = "";
                }

                // The report runs after the shift, so it concerns the cup that has just moved from
                // index 20 to index 21. A cup moving one slot per step is reported once, as it
                // arrives.
                if (hasRobot)
                {
                    if (!string.IsNullOrEmpty(CupHolderList[passIndex].RecipeCode))
                    {
                        // The SQL settings and password are read again on every call, so edits to
                        // MSSQLSet.ini apply from the next step without a restart.
                        string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

                        string passwordFileName = @"MSSQLSet.pwd";

                        string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
                        string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
                        string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
                        string password = SecureApi.DecryptAESFromFile(passwordFileName);

                        NotifyRecipe notifyRecipe = new NotifyRecipe();
                        notifyRecipe.RecipeCode = CupHolderList[passIndex].RecipeCode;
                        notifyRecipe.RecipeVer = CupHolderList[passIndex].RecipeVersion;
                        notifyRecipe.RecipeName = CupHolderList[passIndex].RecipeName;
                        notifyRecipe.PotSize = CupHolderList[passIndex].PotSize;

                        // TakeFlg is 1 for a cup with TransportFlag set and 2 otherwise. This is
                        // the same pairing the polling task applies when it reads 1 or 2 back from
                        // Take_t.
                        notifyRecipe.TakeFlg = CupHolderList[passIndex].TransportFlag ? 1 : 2;

                        string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";

                        string execString = "INSERT INTO Take_c (RecipeCode, RecipeVer, RecipeName, TakeFlg) VALUES (@RecipeCode, @RecipeVer, @RecipeName, @TakeFlg)";
                        // A failed connection or insert is only written to the console; the step
                        // still completes and the counters below still advance.
                        using (SqlConnection conn = new SqlConnection(connString))
                        {
                            try
                            {
                                conn.Open();

                                conn.Execute(execString, new
                                {
                                    RecipeCode = notifyRecipe.RecipeCode,
                                    RecipeVer = notifyRecipe.RecipeVer,
                                    RecipeName = notifyRecipe.RecipeName,
                                    TakeFlg = notifyRecipe.TakeFlg
                                });
                            }
                            catch (Exception ex)
                            {

                                Console.WriteLine(ex);
                            }
                        };
                    }
                }

                // Both counters advance only on flagged steps, after the report, whether or not
                // the report succeeded.
                cupCount++;
                queueIndex++;
            }
            else
            {
                CupFallingFirst();
            }
        }

        /// <summary>
        /// Rotates only the turntable by one slot, with wrap-around. The cup on slot 7 returns to
        /// slot 0 and is also kept in swapDyeTableViewModel for the next CF3Forward. It reads no
        /// queue entry, leaves queueIndex and the conveyor alone, and does nothing until
        /// cupFallingFirstFlag is set.
        /// </summary>
        public void DTForward()
        {
            WinMsg = "DT 轉盤前進一格";
                
            if (cupFallingFirstFlag)
            {
                // Slot 7 must be copied out first, because the shift below writes slot 6 over it.
                swapDyeTableViewModel.QueueId = DyeTableViewModels[7].QueueId;
                swapDyeTableViewModel.RecipeCode = DyeTableViewModels[7].RecipeCode;
                swapDyeTableViewModel.RecipeVersion = DyeTableViewModels[7].RecipeVersion;
                swapDyeTableViewModel.RecipeName = DyeTableViewModels[7].RecipeName;
                swapDyeTableViewModel.RecipeState = DyeTableViewModels[7].RecipeState;
                swapDyeTableViewModel.PatternMemoColor = DyeTableViewModels[7].PatternMemoColor;
                swapDyeTableViewModel.TransportFlag = DyeTableViewModels[7].TransportFlag;
                swapDyeTableViewModel.PotSize = DyeTableViewModels[7].PotSize;

                for (int i = 7; i >= 1; i--)
                {
                    DyeTableViewModels[i].QueueId = DyeTableViewModels[i - 1].QueueId;
                    DyeTableViewModels[i].RecipeCode = DyeTableViewModels[i - 1].RecipeCode;
                    DyeTableViewModels[i].RecipeVersion = DyeTableViewModels[i - 1].RecipeVersion;
                    DyeTableViewModels[i].RecipeName = DyeTableViewModels[i - 1].RecipeName;
                    DyeTableViewModels[i].RecipeState = DyeTableViewModels[i - 1].RecipeState;
                    DyeTableViewModels[i].PatternMemoColor = DyeTableViewModels[i - 1].PatternMemoColor;
                    DyeTableViewModels[i].TransportFlag = DyeTableViewModels[i - 1].TransportFlag;
                    DyeTableViewModels[i].PotSize = DyeTableViewModels[i - 1].PotSize;
                }

                for (int i = 7; i >= 1; i--)
                {
                    DispTurnTableList[i].QueueId = DispTurnTableList[i - 1].QueueId;
                    DispTurnTableList[i].RecipeCode = DispTurnTableList[i - 1].RecipeCode;
                    DispTurnTableList[i].RecipeVersion = DispTurnTableList[i - 1].RecipeVersion;
                    DispTurnTableList[i].RecipeName = DispTurnTableList[i - 1].RecipeName;
                    DispTurnTableList[i].RecipeState = DispTurnTableList[i - 1].RecipeState;
                    DispTurnTableList[i].PatternMemoColor = DispTurnTableList[i - 1].PatternMemoColor;
                    DispTurnTableList[i].TransportFlag = DispTurnTableList[i - 1].TransportFlag;
                    DispTurnTableList[i].PotSize = DispTurnTableList[i - 1].PotSize;
                }

                // Slot 0 gets the saved slot 7 values, closing the loop. If CF3Forward follows, it
                // overwrites slot 0 with the next queue entry.
                DyeTableViewModels[0].QueueId = swapDyeTableViewModel.QueueId;
                DyeTableViewModels[0].RecipeCode = swapDyeTableViewModel.RecipeCode;
                DyeTableViewModels[0].RecipeVersion = swapDyeTableViewModel.RecipeVersion;
                DyeTableViewModels[0].RecipeName = swapDyeTableViewModel.RecipeName;
                DyeTableViewModels[0].RecipeState = swapDyeTableViewModel.RecipeState;
                DyeTableViewModels[0].PatternMemoColor = swapDyeTableViewModel.PatternMemoColor;
                DyeTableViewModels[0].TransportFlag = swapDyeTableViewModel.TransportFlag;
                DyeTableViewModels[0].PotSize = swapDyeTableViewModel.PotSize;

                DispTurnTableList[0].QueueId = swapDyeTableViewModel.QueueId;
                DispTurnTableList[0].RecipeCode = swapDyeTableViewModel.RecipeCode;
                DispTurnTableList[0].RecipeVersion = swapDyeTableViewModel.RecipeVersion;
                DispTurnTableList[0].RecipeName = swapDyeTableViewModel.RecipeName;
                DispTurnTableList[0].RecipeState = swapDyeTableViewModel.RecipeState;
                DispTurnTableList[0].PatternMemoColor = swapDyeTableViewModel.PatternMemoColor;
                DispTurnTableList[0].TransportFlag = swapDyeTableViewModel.TransportFlag;
                DispTurnTableList[0].PotSize = swapDyeTableViewModel.PotSize;
            }
        }

        /// <summary>
        /// Feeds the next queue entry onto turntable slot 0 and moves the cup held in
        /// swapDyeTableViewModel onto the conveyor. Turntable slot 0 is overwritten rather than
        /// shifted, so after a DTForward the wrapped copy of the slot 7 cup is replaced there while
        /// the same cup lands on conveyor slot 0. The conveyor shifts one slot even when
        /// cupFallingFirstFlag is clear, and the cup now at index 21 is reported as in Forward. It
        /// sets no WinMsg and leaves cupCount alone.
        /// </summary>
        public void CF3Forward()
        {
            int passIndex = 21;

            if (cupFallingFirstFlag)
            {
                // Unlike Forward, conveyor slot 0 is not loaded from queue[queueIndex - 8]; it
                // takes the swap copy below instead.
                if (queueIndex < queue.Count)
                {
                    DyeTableViewModels[0].QueueId = queue[queueIndex].Code;
                    DyeTableViewModels[0].RecipeCode = queue[queueIndex].RecipeCode;
                    DyeTableViewModels[0].RecipeVersion = queue[queueIndex].Version;
                    DyeTableViewModels[0].RecipeName = queue[queueIndex].RecipeName;
                    DyeTableViewModels[0].PotSize = queue[queueIndex].PotSize;
                    DyeTableViewModels[0].TransportFlag = queue[queueIndex].TransportFlag;
                    if (queue[queueIndex].RecipeCode == "EmptyCup")
                        DyeTableViewModels[0].RecipeState = -1;
                    else
                        DyeTableViewModels[0].RecipeState = 1;
                    DyeTableViewModels[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;

                    DispTurnTableList[0].QueueId = queue[queueIndex].Code;
                    DispTurnTableList[0].RecipeCode = queue[queueIndex].RecipeCode;
                    DispTurnTableList[0].RecipeVersion = queue[queueIndex].Version;
                    DispTurnTableList[0].RecipeName = queue[queueIndex].RecipeName;
                    DispTurnTableList[0].PotSize = queue[queueIndex].PotSize;
                    DispTurnTableList[0].TransportFlag = queue[queueIndex].TransportFlag;
                    if (queue[queueIndex].RecipeCode == "EmptyCup")
                        DispTurnTableList[0].RecipeState = -1;
                    else
                        DispTurnTableList[0].RecipeState = 1;
                    DispTurnTableList[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;
                }
                else
                {
                    // Appends a line to Log.txt in the current directory each time a call runs
                    // past the end of the queue; queueIndex still advances below.
                    string str = $@"QueueIndxe > QueueCount - {DateTime.Now}{Environment.NewLine}";
                    System.IO.File.AppendAllText("Log.txt", str);
                    DyeTableViewModels[0].QueueId = 0;
                    DyeTableViewModels[0].RecipeCode = null;
                    DyeTableViewModels[0].RecipeVersion = 0;
                    DyeTableViewModels[0].RecipeName = null;
                    DyeTableViewModels[0].RecipeState = 0;
                    DyeTableViewModels[0].PatternMemoColor = Colors.Transparent;
                    DyeTableViewModels[0].TransportFlag = false;
                    DyeTableViewModels[0].PotSize = "";

                    DispTurnTableList[0].QueueId = 0;
                    DispTurnTableList[0].RecipeCode = null;
                    DispTurnTableList[0].RecipeVersion = 0;
                    DispTurnTableList[0].RecipeName = null;
                    DispTurnTableList[0].RecipeState = 0;
                    DispTurnTableList[0].PatternMemoColor = Colors.Transparent;
                    DispTurnTableList[0].TransportFlag = false;
                    DispTurnTableList[0].PotSize = "";
                }

                queueIndex++;
            }
            else
            {
                // With no run started, this only logs and tries CupFallingFirst, but the conveyor
                // still shifts below.
                string str = $@"INTO DT - {DateTime.Now}{Environment.NewLine}";
                System.IO.File.AppendAllText("Log.txt", str);
                CupFallingFirst();
            }

            // Runs on every call, flagged or not: index 28's contents are dropped and each holder
            // moves up one index.
            for (int i = 28; i > 0; i--)
            {
                CupHolderList[i].QueueId = CupHolderList[i - 1].QueueId;
                CupHolderList[i].RecipeCode = CupHolderList[i - 1].RecipeCode;
                CupHolderList[i].RecipeVersion = CupHolderList[i - 1].RecipeVersion;
                CupHolderList[i].RecipeName = CupHolderList[i - 1].RecipeName;
                CupHolderList[i].RecipeState = CupHolderList[i - 1].RecipeState;
                CupHolderList[i].PatternMemoColor = CupHolderList[i - 1].PatternMemoColor;
                CupHolderList[i].TransportFlag = CupHolderList[i - 1].TransportFlag;
                CupHolderList[i].PotSize = CupHolderList[i - 1].PotSize;

                ConveyerDashBoardList[i].QueueId = ConveyerDashBoardList[i - 1].QueueId;
                ConveyerDashBoardList[i].RecipeCode = ConveyerDashBoardList[i - 1].RecipeCode;
                ConveyerDashBoardList[i].RecipeVersion = ConveyerDashBoardList[i - 1].RecipeVersion;
                ConveyerDashBoardList[i].RecipeName = ConveyerDashBoardList[i - 1].RecipeName;
                ConveyerDashBoardList[i].RecipeState = ConveyerDashBoardList[i - 1].RecipeState;
                ConveyerDashBoardList[i].PatternMemoColor = ConveyerDashBoardList[i - 1].PatternMemoColor;
                ConveyerDashBoardList[i].TransportFlag = ConveyerDashBoardList[i - 1].TransportFlag;
                ConveyerDashBoardList[i].PotSize = ConveyerDashBoardList[i - 1].PotSize;
            }

            // Conveyor slot 0 takes whatever DTForward last stored. With no DTForward since the
            // last reset, that is the reset blank (RecipeCode "" and state 0), which the index-21
            // report skips.
            CupHolderList[0].QueueId = swapDyeTableViewModel.QueueId;
            CupHolderList[0].RecipeCode = swapDyeTableViewModel.RecipeCode;
            CupHolderList[0].RecipeVersion = swapDyeTableViewModel.RecipeVersion;
            CupHolderList[0].RecipeName = swapDyeTableViewModel.RecipeName;
            CupHolderList[0].RecipeState = swapDyeTableViewModel.RecipeState;
            CupHolderList[0].PatternMemoColor = swapDyeTableViewModel.PatternMemoColor;
            CupHolderList[0].TransportFlag = swapDyeTableViewModel.TransportFlag;
            CupHolderList[0].PotSize = swapDyeTableViewModel.PotSize;

            ConveyerDashBoardList[0].QueueId = swapDyeTableViewModel.QueueId;
            ConveyerDashBoardList[0].RecipeCode = swapDyeTableViewModel.RecipeCode;
            ConveyerDashBoardList[0].RecipeVersion = swapDyeTableViewModel.RecipeVersion;
            ConveyerDashBoardList[0].RecipeName = swapDyeTableViewModel.RecipeName;
            ConveyerDashBoardList[0].RecipeState = swapDyeTableViewModel.RecipeState;
            ConveyerDashBoardList[0].PatternMemoColor = swapDyeTableViewModel.PatternMemoColor;
            ConveyerDashBoardList[0].TransportFlag = swapDyeTableViewModel.TransportFlag;
            ConveyerDashBoardList[0].PotSize = swapDyeTableViewModel.PotSize;

            // Blanking the swap copy means a second CF3Forward without a DTForward in between puts
            // a blank on the conveyor, not the same cup twice.
            swapDyeTableViewModel.QueueId = 0;
            swapDyeTableViewModel.RecipeCode = "";
            swapDyeTableViewModel.RecipeVersion = 0;
            swapDyeTableViewModel.RecipeName = "";
            swapDyeTableViewModel.RecipeState = 0;
            swapDyeTableViewModel.PatternMemoColor = Colors.Transparent;
            swapDyeTableViewModel.TransportFlag = false;
            swapDyeTableViewModel.PotSize = "";

            if (hasRobot)
            {
                // Same Take_c report as in Forward, for the cup now at index 21.
                if (!string.IsNullOrEmpty(CupHolderList[passIndex].RecipeCode))
                {
                    string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

                    string passwordFileName = @"MSSQLSet.pwd";

                    string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
                    string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
                    string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
                    string password = SecureApi.DecryptAESFromFile(passwordFileName);

                    NotifyRecipe notifyRecipe = new NotifyRecipe();
                    notifyRecipe.RecipeCode = CupHolderList[passIndex].RecipeCode;
                    notifyRecipe.RecipeVer = CupHolderList[passIndex].RecipeVersion;
                    notifyRecipe.RecipeName = CupHolderList[passIndex].RecipeName;
                    notifyRecipe.PotSize = CupHolderList[passIndex].PotSize;

                    notifyRecipe.TakeFlg = CupHolderList[passIndex].TransportFlag ? 1 : 2;
                    string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";

                    string execString = "INSERT INTO Take_c (RecipeCode, RecipeVer, RecipeName, TakeFlg) VALUES (@RecipeCode, @RecipeVer, @RecipeName, @TakeFlg)";
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        try
                        {
                            conn.Open();

                            conn.Execute(execString, new
                            {
                                RecipeCode = notifyRecipe.RecipeCode,
                                RecipeVer = notifyRecipe.RecipeVer,
                                RecipeName = notifyRecipe.RecipeName,
                                TakeFlg = notifyRecipe.TakeFlg
                            });
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Shifts only the conveyor by one slot and puts a blank (RecipeCode "" and state 0) on
        /// slot 0. The turntable, the queue, queueIndex and swapDyeTableViewModel are left alone.
        /// The cup now at index 21 is reported to Take_c as in Forward.
        /// </summary>
        public void CF3ForwardNoRecipe()
        {
            int passIndex = 21;

            for (int i = 28; i > 0; i--)
            {
                CupHolderList[i].QueueId = CupHolderList[i - 1].QueueId;
                CupHolderList[i].RecipeCode = CupHolderList[i - 1].RecipeCode;
                CupHolderList[i].RecipeVersion = CupHolderList[i - 1].RecipeVersion;
                CupHolderList[i].RecipeName = CupHolderList[i - 1].RecipeName;
                CupHolderList[i].RecipeState = CupHolderList[i - 1].RecipeState;
                CupHolderList[i].PatternMemoColor = CupHolderList[i - 1].PatternMemoColor;
                CupHolderList[i].TransportFlag = CupHolderList[i - 1].TransportFlag;
                CupHolderList[i].PotSize = CupHolderList[i - 1].PotSize;

                ConveyerDashBoardList[i].QueueId = ConveyerDashBoardList[i - 1].QueueId;
                ConveyerDashBoardList[i].RecipeCode = ConveyerDashBoardList[i - 1].RecipeCode;
                ConveyerDashBoardList[i].RecipeVersion = ConveyerDashBoardList[i - 1].RecipeVersion;
                ConveyerDashBoardList[i].RecipeName = ConveyerDashBoardList[i - 1].RecipeName;
                ConveyerDashBoardList[i].RecipeState = ConveyerDashBoardList[i - 1].RecipeState;
                ConveyerDashBoardList[i].PatternMemoColor = ConveyerDashBoardList[i - 1].PatternMemoColor;
                ConveyerDashBoardList[i].TransportFlag = ConveyerDashBoardList[i - 1].TransportFlag;
                ConveyerDashBoardList[i].PotSize = ConveyerDashBoardList[i - 1].PotSize;
            }

            CupHolderList[0].QueueId = 0;
            CupHolderList[0].RecipeCode = "";
            CupHolderList[0].RecipeVersion = 0;
            CupHolderList[0].RecipeName = "";
            CupHolderList[0].RecipeState = 0;
            CupHolderList[0].PatternMemoColor = Colors.Transparent;
            CupHolderList[0].TransportFlag = false;
            CupHolderList[0].PotSize = "";

            ConveyerDashBoardList[0].QueueId = 0;
            ConveyerDashBoardList[0].RecipeCode = "";
            ConveyerDashBoardList[0].RecipeVersion = 0;
            ConveyerDashBoardList[0].RecipeName = "";
            ConveyerDashBoardList[0].RecipeState = 0;
            ConveyerDashBoardList[0].PatternMemoColor = Colors.Transparent;
            ConveyerDashBoardList[0].TransportFlag = false;
            ConveyerDashBoardList[0].PotSize = "";

            if (hasRobot)
            {
                // Index 21 is read after the shift. The blank pushed in here reaches index 21 only
                // 21 calls later, and an empty RecipeCode is not reported.
                if (!string.IsNullOrEmpty(CupHolderList[passIndex].RecipeCode))
                {
                    string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

                    string passwordFileName = @"MSSQLSet.pwd";

                    string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
                    string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
                    string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
                    string password = SecureApi.DecryptAESFromFile(passwordFileName);

                    NotifyRecipe notifyRecipe = new NotifyRecipe();
                    notifyRecipe.RecipeCode = CupHolderList[passIndex].RecipeCode;
                    notifyRecipe.RecipeVer = CupHolderList[passIndex].RecipeVersion;
                    notifyRecipe.RecipeName = CupHolderList[passIndex].RecipeName;
                    notifyRecipe.PotSize = CupHolderList[passIndex].PotSize;

                    notifyRecipe.TakeFlg = CupHolderList[passIndex].TransportFlag ? 1 : 2;
                    string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";

                    string execString = "INSERT INTO Take_c (RecipeCode, RecipeVer, RecipeName, TakeFlg) VALUES (@RecipeCode, @RecipeVer, @RecipeName, @TakeFlg)";
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        try
                        {
                            conn.Open();

                            conn.Execute(execString, new
                            {
                                RecipeCode = notifyRecipe.RecipeCode,
                                RecipeVer = notifyRecipe.RecipeVer,
                                RecipeName = notifyRecipe.RecipeName,
                                TakeFlg = notifyRecipe.TakeFlg
                            });
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Places the first cup of a run on turntable slot 0. It does nothing before StartDispense
        /// has created the queue, once the first cup is placed, or while the queue is empty.
        /// Callers can therefore invoke it on every step until a queue is loaded.
        /// </summary>
        public void CupFallingFirst()
        {
            // WinMsg changes even when the method then returns without placing a cup.
            WinMsg = "開始滴液時第一杯落杯成功";

            if(queue == null)
            {
                return;
            }

            // Reads queue[queueIndex], so queueIndex must be below queue.Count; right after
            // StartDispense it is 0.
            if (!cupFallingFirstFlag && queue.Any())
            {
                DyeTableViewModels[0].QueueId = queue[queueIndex].Code;
                DyeTableViewModels[0].RecipeCode = queue[queueIndex].RecipeCode;
                DyeTableViewModels[0].RecipeVersion = queue[queueIndex].Version;
                DyeTableViewModels[0].RecipeName = queue[queueIndex].RecipeName;
                DyeTableViewModels[0].PotSize = queue[queueIndex].PotSize;
                DyeTableViewModels[0].TransportFlag = queue[queueIndex].TransportFlag;
                if (queue[queueIndex].RecipeCode == "EmptyCup")
                    DyeTableViewModels[0].RecipeState = -1;
                else
                    DyeTableViewModels[0].RecipeState = 1;
                DyeTableViewModels[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;


                DispTurnTableList[0].QueueId = queue[queueIndex].Code;
                DispTurnTableList[0].RecipeCode = queue[queueIndex].RecipeCode;
                DispTurnTableList[0].RecipeVersion = queue[queueIndex].Version;
                DispTurnTableList[0].RecipeName = queue[queueIndex].RecipeName;
                DispTurnTableList[0].PotSize = queue[queueIndex].PotSize;
                DispTurnTableList[0].TransportFlag = queue[queueIndex].TransportFlag;
                if (queue[queueIndex].RecipeCode == "EmptyCup")
                    DispTurnTableList[0].RecipeState = -1;
                else
                    DispTurnTableList[0].RecipeState = 1;
                DispTurnTableList[0].PatternMemoColor = queue[queueIndex].PatternMemoColor;


                // Setting the flag hands later steps to Forward, DTForward and CF3Forward.
                // queueIndex becomes 1 because entry 0 now sits on slot 0.
                cupFallingFirstFlag = true;

                queueIndex++;
            }
        }

        /// <summary>
        /// Reads the queue code, recipe code and version from the DISP_OVER_ERROR section of the
        /// report ini and adds them to the information lines. It marks the first queue entry with
        /// that code as Finish 2 and sets state 2 on every holder in the four lists whose QueueId,
        /// RecipeCode and RecipeVersion all match. A holder already in state 3 keeps 3.
        /// </summary>
        public void RecipeDispOver()
        {
            WinMsg = "滴液過量";

            // The report ini name in MGCnvy_Setup.ini has no extension: a value X reads
            // C:\MelroRia\Profile\X.ini. An empty value falls back to MGCnvy_Report.ini.
            string strIniFile = WinApi.IniReadValue("DISP_OUTPUT_FILE", "REPORT_INI", "C:\\MelroRia\\Profile\\MGCnvy_Setup.ini");
            if (!string.IsNullOrEmpty(strIniFile))
                strIniFile = string.Format("C:\\MelroRia\\Profile\\{0}.ini", strIniFile);
            else
                strIniFile = "C:\\MelroRia\\Profile\\MGCnvy_Report.ini";
            // Convert.ToInt32 returns 0 for null and throws FormatException for text that isn't a
            // whole number, including an empty string. A throw here leaves the method before the
            // information lines or any holder change.
            int code = Convert.ToInt32(WinApi.IniReadValue("DISP_OVER_ERROR", "QUEUE_CODE", strIniFile));
            // The value under RECIPE_NAME is compared with RecipeCode, not RecipeName, in the
            // loops below.
            string recipeCode = WinApi.IniReadValue("DISP_OVER_ERROR", "RECIPE_NAME", strIniFile);
            int recipeVer = Convert.ToInt32(WinApi.IniReadValue("DISP_OVER_ERROR", "RECIPE_VER", strIniFile));


            Information3 = Information2;

            Information2 = Information1;

            Information1 = $@"Code:{recipeCode} Ver:{recipeVer} - Over";

            // Cleared before the add once it reaches 100, so the set never holds more than 100
            // codes after a call.
            if (overQueueId.Count >= 100)
            {
                overQueueId.Clear();
            }

            overQueueId.Add(code);

            // Needs the queue created by StartDispense. A code not in the queue only skips this
            // flag.
            var recipe = queue.Where(q => q.Code == code).FirstOrDefault();
            // Forward reads Finish when it moves this entry onto the conveyor, so the mark
            // persists for a cup that is still on the turntable.
            if (recipe != null)
            {
                recipe.Finish = 2;
            }

            // Each holder's RecipeState is first set to 0 and then written again. For a holder
            // that doesn't match, the net result is its old state.
            foreach (var item in DyeTableViewModels)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;

                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    // Example: a matching holder in state 1 or -1 becomes 2, one in state 3 stays
                    // 3, and a non-matching holder in state 1 stays 1.
                    item.RecipeState = status == 3 ? 3 : 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in CupHolderList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;

                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = status == 3 ? 3 : 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in ConveyerDashBoardList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;

                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = status == 3 ? 3 : 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in DispTurnTableList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;

                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = status == 3 ? 3 : 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }
        }

        /// <summary>
        /// Handles an error report the same way RecipeDispOver handles its report, but reads the
        /// DISP_IGNORE_ERROR section, writes "- Error" to the information lines and records the
        /// code in errorQueueId. The one difference in marking is that matching holders always
        /// become state 2, so a cup already in state 3 is set to 2 here.
        /// </summary>
        public void RecipeDispError()
        {
            WinMsg = "滴液異常";

            string strIniFile = WinApi.IniReadValue("DISP_OUTPUT_FILE", "REPORT_INI", "C:\\MelroRia\\Profile\\MGCnvy_Setup.ini");
            if (!string.IsNullOrEmpty(strIniFile))
                strIniFile = string.Format("C:\\MelroRia\\Profile\\{0}.ini", strIniFile);
            else
                strIniFile = "C:\\MelroRia\\Profile\\MGCnvy_Report.ini";

            // Same parsing rules as in RecipeDispOver; a throw here leaves the method before any
            // change.
            int code = Convert.ToInt32(WinApi.IniReadValue("DISP_IGNORE_ERROR", "QUEUE_CODE", strIniFile));
            string recipeCode = WinApi.IniReadValue("DISP_IGNORE_ERROR", "RECIPE_NAME", strIniFile);
            int recipeVer = Convert.ToInt32(WinApi.IniReadValue("DISP_IGNORE_ERROR", "RECIPE_VER", strIniFile));

            Information3 = Information2;

            Information2 = Information1;

            Information1 = $@"Code:{recipeCode} Ver:{recipeVer} - Error";

            if (errorQueueId.Count >= 100)
            {
                errorQueueId.Clear();
            }

            errorQueueId.Add(code);

            var recipe = queue.Where(q => q.Code == code).FirstOrDefault();
            if (recipe != null)
            {
                recipe.Finish = 2;
            }

            foreach (var item in DyeTableViewModels)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;
                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    // Always 2, with no check for 3 as in RecipeDispOver.
                    item.RecipeState = 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in CupHolderList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;
                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in ConveyerDashBoardList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;
                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }

            foreach (var item in DispTurnTableList)
            {
                var status = item.RecipeState;
                item.RecipeState = 0;
                if (item.QueueId == code && item.RecipeCode == recipeCode && item.RecipeVersion == recipeVer)
                {
                    item.RecipeState = 2;
                }
                else
                {
                    item.RecipeState = status;
                }
            }
        }

        /// <summary>
        /// Begins a run. It resets the counters, flags, information lines, the over, error and
        /// clear sets, the swap copy and every holder in the four lists. It then fetches the user,
        /// loads the queue from the repositories while colouring runs of equal recipe codes, and
        /// with a robot empties Take_t. cupFallingFirstFlag is false during the reset and set true
        /// after the load, even if the load loop stopped on an exception.
        /// </summary>
        public void StartDispense()
        {
            WinMsg = "開始滴液";

            // queueIndex 0 makes the next flagged step load queue[0] onto turntable slot 0.
            cupCount = 0;
            queueIndex = 0;
            // If the user lookup below fails, the method returns with this still false and the
            // queue empty. Forward and CF3Forward then keep calling CupFallingFirst, which does
            // nothing on an empty queue.
            cupFallingFirstFlag = false;
            Information1 = "";
            Information2 = "";
            Information3 = "";
            Information4 = "";
            overQueueId.Clear();
            errorQueueId.Clear();
            clearCupQueueId.Clear();

            // The collection is cleared rather than replaced, so the same object is kept across
            // runs.
            if (queue != null)
            {
                queue.Clear();
            }
            else
            {
                queue = new ObservableCollection<WaitDispRecipe>();
            }

            // The swap copy is blanked too, so the first CF3Forward of a run puts a blank on
            // conveyor slot 0 unless a DTForward comes first.
            swapDyeTableViewModel.QueueId = 0;
            swapDyeTableViewModel.RecipeCode = "";
            swapDyeTableViewModel.RecipeVersion = 0;
            swapDyeTableViewModel.RecipeName = "";
            swapDyeTableViewModel.RecipeState = 0;
            swapDyeTableViewModel.PatternMemoColor = Colors.Transparent;
            swapDyeTableViewModel.TransportFlag = false;
            swapDyeTableViewModel.PotSize = "";

            foreach (var item in DyeTableViewModels)
            {
                item.QueueId = 0;
                item.RecipeCode = null;
                item.RecipeVersion = 0;
                item.RecipeName = null;
                item.RecipeState = 0;
                item.PatternMemoColor = Colors.Transparent;
                item.TransportFlag = false;
                item.PotSize = "";
            }

            foreach (var item in CupHolderList)
            {
                item.QueueId = 0;
                item.RecipeCode = null;
                item.RecipeVersion = 0;
                item.RecipeName = null;
                item.RecipeState = 0;
                item.PatternMemoColor = Colors.Transparent;
                item.TransportFlag = false;
                item.PotSize = "";
            }

            foreach (var item in ConveyerDashBoardList)
            {
                item.QueueId = 0;
                item.RecipeCode = null;
                item.RecipeVersion = 0;
                item.RecipeName = null;
                item.RecipeState = 0;
                item.PatternMemoColor = Colors.Transparent;
                item.TransportFlag = false;
                item.PotSize = "";
            }

            foreach (var item in DispTurnTableList)
            {
                item.QueueId = 0;
                item.RecipeCode = null;
                item.RecipeVersion = 0;
                item.RecipeName = null;
                item.RecipeState = 0;
                item.PatternMemoColor = Colors.Transparent;
                item.TransportFlag = false;
                item.PotSize = "";
            }

            // A new repository is made on each call. A failing user lookup shows its message and
            // ends the run setup here.
            IUserRepository userRepository = new UserRepositoryAccess();
            try
            {
                user = userRepository.GetUserInfo();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }

            IQueueRepository queueRepositoryAccess = new QueueRepositoryAccess(user);

            RecipeRepository recipeRepository = new RecipeRepository(user);

            // FetchAll is outside both try blocks. An exception from it leaves the method with the
            // reset done and cupFallingFirstFlag false.
            var list = queueRepositoryAccess.FetchAll();

            // prev is the last non-NULL recipe code seen. tempColor starts at LightPink, so the
            // first recipe gets LightYellow.
            string prev = null;
            var tempColor = Colors.LightPink;

            try
            {
                foreach (var item in list)
                {
                    // A "NULL" code becomes an EmptyCup placeholder with no repository lookup and
                    // a transparent colour. It doesn't update prev, so recipes on both sides of it
                    // keep sharing a colour when their codes match.
                    if (item.RecipeCode == "NULL")
                    {
                        queue.Add(new WaitDispRecipe() { RecipeCode = "EmptyCup", RecipeName = "", PatternMemoColor = Colors.Transparent, TransportFlag = false, PotSize = "" });
                    }
                    else
                    {

                        var recipeInfo = recipeRepository.GetPotSizeAndTransportFlag(item.RecipeCode, item.Version);

                        // The first character of the lookup string becomes PotSize, and a "Y" in
                        // the second sets TransportFlag. Example: "AY" gives PotSize "A" and true,
                        // "AN" gives "A" and false, and a string shorter than two characters gives
                        // "S" and false.
                        bool transportFlag = (recipeInfo.Length >= 2) && (recipeInfo.Substring(1, 1).Equals("Y"));
                        string potSize = (recipeInfo.Length >= 2 ? recipeInfo.Substring(0, 1) : "S");

                        var recipeName = recipeRepository.GetRecipeName(item.RecipeCode, item.Version);

                        item.TransportFlag = transportFlag;
                        item.RecipeName = recipeName;
                        item.PotSize = potSize;

                        // The colour flips each time the code differs from prev. Example: codes X,
                        // X, Y, X give LightYellow, LightYellow, LightPink, LightYellow.
                        if (prev != item.RecipeCode)
                        {
                            prev = item.RecipeCode;

                            tempColor = tempColor == Colors.LightYellow ? Colors.LightPink : Colors.LightYellow;

                            item.PatternMemoColor = tempColor;
                        }
                        else
                        {
                            item.PatternMemoColor = tempColor;
                        }

                        queue.Add(item);
                        var str = $@"{item.RecipeCode} - {item.Version} : {item.TransportFlag}{Environment.NewLine}";
                        // Each loaded recipe is appended to queue.txt in the current directory, so
                        // the file keeps growing across runs.
                        System.IO.File.AppendAllText("queue.txt", str);
                    }
                }
            }
            catch (Exception e) 
            {
                // An exception ends the load. Entries already added stay in the queue, and the run
                // still starts below.
                MessageBox.Show(e.Message);
            }

            cupFallingFirstFlag = true;

            if (hasRobot)
            {
                string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

                string passwordFileName = @"MSSQLSet.pwd";

                string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
                string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
                string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
                string password = SecureApi.DecryptAESFromFile(passwordFileName);

                string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";

                // Removes every Take_t row, including the TakeFlg 0 rows from PositionACanTake,
                // which the polling task's DELETE never matches.
                string execString = "DELETE FROM Take_t";
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    // Unlike the step methods, this has no try block. A connection or DELETE
                    // failure propagates to the caller after the queue is loaded and the flag set.
                    conn.Open();

                    conn.Execute(execString);
                }
            }
        }

        /// <summary>
        /// Appends one recipe named in Cyverio.ini to the running queue; ignored while
        /// cupFallingFirstFlag is false. Forward and CF3Forward compare queueIndex with queue.Count
        /// on every step. An entry appended while queueIndex is at or below its index is therefore
        /// loaded in turn.
        /// </summary>
        public void QueueAppend()
        {
            WinMsg = "Queue Append";

            WaitDispRecipe recipe;
            if (cupFallingFirstFlag)
            {
                // The APPEND_* values fill the entry, with the key APPEND_RECIPE_VRESION spelt as
                // it appears in the ini, and the other fields take fixed values. Convert.ToInt32
                // throws on a non-numeric code or version, and the entry is then not appended.
                recipe = new WaitDispRecipe()
                {
                    Code = Convert.ToInt32(WinApi.IniReadValue("RECIPEQUEUE", "APPEND_QUEUE_CODE", "C:\\MelroRia\\Profile\\Cyverio.ini")),
                    RecipeCode = WinApi.IniReadValue("RECIPEQUEUE", "APPEND_RECIPE_CODE", "C:\\MelroRia\\Profile\\Cyverio.ini"),
                    Version = Convert.ToInt32(WinApi.IniReadValue("RECIPEQUEUE", "APPEND_RECIPE_VRESION", "C:\\MelroRia\\Profile\\Cyverio.ini")),
                    Sides = WinApi.IniReadValue("RECIPEQUEUE", "APPEND_RECIPE_SIDES", "C:\\MelroRia\\Profile\\Cyverio.ini"),
                    Finish = 0,
                    Over = 0,
                    WaterSide1 = 0,
                    WaterSide2 = 0,
                    WaterSide3 = 0,
                    WaterSide4 = 0,
                    AddWater = false,
                    Side = 1,
                    Type = 50,
                    SideSpec = "1"
                };

                // The user is fetched again for each append. If that fails, the entry is dropped
                // after a message.
                IUserRepository userRepository = new UserRepositoryAccess();
                try
                {
                    user = userRepository.GetUserInfo();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }
                RecipeRepository recipeRepository = new RecipeRepository(user);

                // Same two-character parsing as in StartDispense. No PatternMemoColor is set here,
                // so the entry takes no part in the alternating colour runs.
                var recipeInfo = recipeRepository.GetPotSizeAndTransportFlag(recipe.RecipeCode, recipe.Version);

                bool transportFlag = (recipeInfo.Length >= 2) && (recipeInfo.Substring(1, 1).Equals("Y"));
                string potSize = (recipeInfo.Length >= 2 ? recipeInfo.Substring(0, 1) : "S");

                var recipeName = recipeRepository.GetRecipeName(recipe.RecipeCode, recipe.Version);

                recipe.TransportFlag = transportFlag;
                recipe.RecipeName = recipeName;
                recipe.PotSize = potSize;

                // queue is not null here, because cupFallingFirstFlag can only be true after queue
                // was created.
                queue.Add(recipe);

                string str = $@"Append({recipe.Code}) : {recipe.RecipeCode} - {recipe.Version} : {recipe.PotSize} - {recipe.TransportFlag}{Environment.NewLine}";
                System.IO.File.AppendAllText("queue.txt", str);
            }
        }

        public void SensorSetOn()
        {
            positionASensorOn = true;
        }

        /// <summary>
        /// Paired with ClearTakeOutCup, which empties the message again.
        /// </summary>
        public void DisplayTakeOutCupTip()
        {
            TakeCupMessage = $@"Take the cup";
        }

        /// <summary>
        /// Logs the cup at conveyor index 13 (Position 14). With a robot and a transport-flagged
        /// cup, it also inserts a Take_t row with TakeFlg 0 and the server time as RecordTime. An
        /// empty slot does nothing, and a cup without TransportFlag is only logged.
        /// </summary>
        public void PositionACanTake()
        {
            int index = 13;
            if (!String.IsNullOrEmpty(CupHolderList[index].RecipeCode))
            {
                var str = $@"Can Take - {CupHolderList[index].RecipeCode} / {CupHolderList[index].RecipeVersion} : {CupHolderList[index].TransportFlag} - {DateTime.Now}{Environment.NewLine}";
                System.IO.File.AppendAllText("Log.txt", str);

                if (CupHolderList[index].TransportFlag && hasRobot)
                {
                    NotifyRecipe notifyRecipe = new NotifyRecipe();

                    notifyRecipe.RecipeCode = CupHolderList[index].RecipeCode;
                    notifyRecipe.RecipeVer = CupHolderList[index].RecipeVersion;
                    notifyRecipe.RecipeName = CupHolderList[index].RecipeName;
                    notifyRecipe.PotSize = CupHolderList[index].PotSize;
                    notifyRecipe.TakeFlg = 0;

                    string strIniFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + "MSSQLSet.ini";

                    string passwordFileName = @"MSSQLSet.pwd";

                    string serverName = WinApi.IniReadValue("MSSQL", "SERVERNAME", strIniFile);
                    string databaseName = WinApi.IniReadValue("MSSQL", "DATABASE", strIniFile);
                    string userName = WinApi.IniReadValue("MSSQL", "USER", strIniFile);
                    string password = SecureApi.DecryptAESFromFile(passwordFileName);

                    string connString = $@"Data Source={serverName};Initial Catalog={databaseName};User Id={userName};Password={password};";
                    // The polling task reads only rows with a non-zero TakeFlg. This row alone
                    // therefore triggers nothing there, and it stays until StartDispense empties
                    // the table.
                    string execString = "INSERT INTO Take_t (RecipeCode, RecipeVer, RecipeName, PotSize, TakeFlg, RecordTime) VALUES (@RecipeCode, @RecipeVer, @RecipeName, @PotSize, 0, GETDATE())";

                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        // There is no try block here. A connection or insert failure propagates to
                        // the caller, and the second log line is not written.
                        conn.Open();

                        conn.Execute(execString, new
                        {
                            RecipeCode = notifyRecipe.RecipeCode,
                            RecipeVer = notifyRecipe.RecipeVer,
                            RecipeName = notifyRecipe.RecipeName,
                            PotSize = notifyRecipe.PotSize
                        });
                    }
                    var strsql = $@"SQL INSERT Take_t {notifyRecipe.RecipeCode} / {notifyRecipe.RecipeVer} - {DateTime.Now}{Environment.NewLine}";
                    System.IO.File.AppendAllText("Log.txt", strsql);
                }
            }
        }

        /// <summary>
        /// Records the QueueIds of conveyor indices 21 to 28 (Positions 22 to 29), then empties
        /// those slots in both conveyor lists and clears the take-out message. Slots below index 21
        /// are not touched.
        /// </summary>
        public void ClearTakeOutCup()
        {
            // The set is cleared before the eight adds only once it holds 100 entries. A set of 99
            // can therefore grow to 107.
            if(clearCupQueueId.Count >= 100)
            {
                clearCupQueueId.Clear();
            }

            // Empty slots add QueueId 0, which the set keeps once. Example: slots holding 5, 0, 0
            // and 7 add just 5, 0 and 7.
            for (int i = 21; i < 29; i++)
            {
                clearCupQueueId.Add(CupHolderList[i].QueueId);
            }

            for (int i = 21; i < 29; i++)
            {
                CupHolderList[i].QueueId = 0;
                CupHolderList[i].RecipeCode = null;
                CupHolderList[i].RecipeVersion = 0;
                CupHolderList[i].RecipeName = null;
                CupHolderList[i].RecipeState = 0;
                CupHolderList[i].PatternMemoColor = Colors.Transparent;
                CupHolderList[i].TransportFlag = false;
                CupHolderList[i].PotSize = "";

                ConveyerDashBoardList[i].QueueId = 0;
                ConveyerDashBoardList[i].RecipeCode = null;
                ConveyerDashBoardList[i].RecipeVersion = 0;
                ConveyerDashBoardList[i].RecipeName = null;
                ConveyerDashBoardList[i].RecipeState = 0;
                ConveyerDashBoardList[i].PatternMemoColor = Colors.Transparent;
                ConveyerDashBoardList[i].TransportFlag = false;
                ConveyerDashBoardList[i].PotSize = "";
            }

            TakeCupMessage = "";
        }

        public void CurrentPotFinish()
        {
        }
    }
}
