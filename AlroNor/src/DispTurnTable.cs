/*
 * Holds one DispTurnTable entry's display state for WPF binding. It stores an integer position and
 * screen coordinates, plus the queued recipe's code, version, name, state, memo colour, transport
 * flag and pot size. Each setter stores the value and then raises PropertyChanged with a
 * hard-coded property name. Its members match ConveyerDashBoard field for field.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace AlroNor
{
    /// <summary>
    /// Unlike ConveyerDashBoard and CupHolder, this class has no [Serializable] attribute, so
    /// formatters that require that attribute will reject it.
    /// </summary>
    public class DispTurnTable:INotifyPropertyChanged
    {
        private int _position;
        private int _locationX;
        private int _locationY;
        private int _queueId;//队列id
        private string _recipeCode;//配方代码
        private int _recipeVersion;//工艺版本
        private string _recipeName;//工艺名称
        private int _recipeState;//0-已完成 1-进行 2-等待 9-无程序号放置处理
        private Color _patternMemoColor;//表格备注颜色
        private bool _transportFlag;//搬运标志，header专用
        private string _potSize;//花盆类型，header专用 2"/3"/4"
        /// <summary>
        /// Assigning the current value again still raises PropertyChanged, because no setter checks
        /// for equality.
        /// </summary>
        public int Position {
            get => _position;
            set
            {
                _position = value;
                RaisePropertyChanged("Position");
            }
        }
        public int LocationX {
            get => _locationX;
            set
            {
                _locationX = value;
                RaisePropertyChanged("LocationX");
            }
        }
        public int LocationY {
            get => _locationY;
            set
            {
                _locationY = value;
                RaisePropertyChanged("LocationY");
            }
        }

        public int QueueId {
            get => _queueId;
            set
            {
                _queueId = value;
                RaisePropertyChanged("QueueId");
            }
        }

        public string RecipeCode {
            get => _recipeCode;
            set
            {
                _recipeCode = value;
                RaisePropertyChanged("RecipeCode");
            }
        }

        public int RecipeVersion {
            get => _recipeVersion;
            set
            {
                _recipeVersion = value;
                RaisePropertyChanged("RecipeVersion");
            }
        }

        public string RecipeName {
            get => _recipeName;
            set
            {
                _recipeName = value;
                RaisePropertyChanged("RecipeName");
            }
        }

        /// <summary>
        /// Any int is accepted here. Values outside the codes listed at the field are stored and
        /// notified like any other.
        /// </summary>
        public int RecipeState {
            get => _recipeState;
            set
            {
                _recipeState = value;
                RaisePropertyChanged("RecipeState");
            }
        }

        /// <summary>
        /// An unset colour is default(Color), transparent with all channels zero.
        /// </summary>
        public Color PatternMemoColor {
            get => _patternMemoColor;
            set
            {
                _patternMemoColor = value;
                RaisePropertyChanged("PatternMemoColor");
            }
        }

        public bool TransportFlag {
            get => _transportFlag;
            set
            {
                _transportFlag = value;
                RaisePropertyChanged("TransportFlag");
            }
        }

        public string PotSize {
            get => _potSize;
            set
            {
                _potSize = value;
                RaisePropertyChanged("PotSize");
            }
        }

        /// <summary>
        /// The handler is read into a local once, so a concurrent unsubscribe between the check and
        /// the call cannot cause a null dereference.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
