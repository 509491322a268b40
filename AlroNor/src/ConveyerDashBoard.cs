/*
 * Holds one ConveyerDashBoard entry's display state for WPF binding: an integer position and
 * screen coordinates, plus the queued recipe's code, version, name, state, memo colour, transport
 * flag and pot size. Every setter stores the value and then raises PropertyChanged with the
 * property's name, so bound views re-read it. No setter validates its input or compares it with
 * the old value. A repeated assignment of the same value still notifies.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace AlroNor
{
    [Serializable]
    public class ConveyerDashBoard:INotifyPropertyChanged
    {
        private int _position;
        private int _locationX;
        private int _locationY;
        private int _queueId;//队列id
        private string _recipeCode;//配方代码
        private int _recipeVersion;//工艺版本
        private string _recipeName;//工艺名称
        private int _recipeState;//0-已完成 1-进行 2-等待 9-无程序号放置处理
        /// <summary>
        /// Until assigned, this holds default(Color): all four channels are zero, giving
        /// transparent black.
        /// </summary>
        private Color _patternMemoColor;//表格备注颜色
        private bool _transportFlag;//搬运标志，header专用
        private string _potSize;//花盆类型，header专用 2"/3"/4"
        /// <summary>
        /// Position, LocationX and LocationY are plain ints with no range checks, so negative
        /// coordinates are accepted.
        /// </summary>
        public int Position { get => _position;
            set
            {
                _position = value;
                // The notified name is a string literal. Renaming the property without also
                // changing this string leaves bindings to the new name silently stale.
                RaisePropertyChanged("Position");
            }
        }
        public int LocationX { get => _locationX;
            set
            {
                _locationX = value;
                RaisePropertyChanged("LocationX");
            }
        }
        public int LocationY { get => _locationY;
            set
            {
                _locationY = value;
                RaisePropertyChanged("LocationY");
            }
        }

        public int QueueId { get => _queueId;
            set
            {
                _queueId = value;
                RaisePropertyChanged("QueueId");
            }
        }

        public string RecipeCode { get => _recipeCode;
            set
            {
                _recipeCode = value;
                RaisePropertyChanged("RecipeCode");
            }
        }

        public int RecipeVersion { get => _recipeVersion;
            set
            {
                _recipeVersion = value;
                RaisePropertyChanged("RecipeVersion");
            }
        }

        public string RecipeName { get => _recipeName;
            set
            {
                _recipeName = value;
                RaisePropertyChanged("RecipeName");
            }
        }

        public int RecipeState { get => _recipeState;
            set
            {
                _recipeState = value;
                RaisePropertyChanged("RecipeState");
            }
        }

        public Color PatternMemoColor { get => _patternMemoColor;
            set
            {
                _patternMemoColor = value;
                RaisePropertyChanged("PatternMemoColor");
            }
        }

        public bool TransportFlag { get => _transportFlag;
            set
            {
                _transportFlag = value;
                RaisePropertyChanged("TransportFlag");
            }
        }

        public string PotSize { get => _potSize;
            set
            {
                _potSize = value;
                RaisePropertyChanged("PotSize");
            }
        }

        /// <summary>
        /// Copying the event into a local first means a handler removed on another thread between
        /// the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
