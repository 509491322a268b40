/*
 * Holds one CupHolder's display state for WPF binding. It stores a string position,
 * double-precision coordinates, a current angle and a pair of centre values. It also stores the
 * same recipe fields as the other display classes: queue id, code, version, name, state, memo
 * colour, transport flag and pot size. Each setter assigns its field and then raises
 * PropertyChanged, so listeners reading the property inside their handler see the new value.
 * Setters never compare against the old value or validate input.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace AlroNor
{
    /// <summary>
    /// The attribute marks the instance for runtime serialization, which covers every field in the
    /// class.
    /// </summary>
    [Serializable]
    public class CupHolder:INotifyPropertyChanged
    {
        private string _position;//位置
        private double _locationX;//X坐标
        private double _locationY;//Y坐标
        private double _angle;//当前角度
        /// <summary>
        /// CenterX and CenterY are stored independently of Angle and the location. Changing one
        /// neither recomputes nor notifies the others.
        /// </summary>
        private double _centerX;
        private double _centerY;
        private int _queueId;//队列id
        private string _recipeCode;//配方代码
        private int _recipeVersion;//工艺版本
        private string _recipeName;//工艺名称
        private int _recipeState;//0-已完成 1-进行 2-等待 9-无程序号放置处理
        /// <summary>
        /// An unassigned colour is default(Color), whose alpha of zero renders as fully
        /// transparent.
        /// </summary>
        private Color _patternMemoColor;//表格备注颜色
        private bool _transportFlag;//搬运标志，header专用
        private string _potSize;//花盆类型，header专用 2"/3"/4"

        /// <summary>
        /// Unlike the int position in ConveyerDashBoard and DispTurnTable, Position here is a
        /// string and may be null or empty.
        /// </summary>
        public string Position
        {
            get { return _position; }
            // The field is assigned before the notification, so a handler that reads Position
            // already sees the new value.
            set { _position = value;RaisePropertyChanged("Position"); }
        }
        public double LocationX
        {
            get { return _locationX; }
            set { _locationX = value;RaisePropertyChanged("LocationX"); }
        }
        public double LocationY
        {
            get { return _locationY; }
            set { _locationY = value; RaisePropertyChanged("LocationY"); }
        }
        public double Angle
        {
            get { return _angle; }
            set { _angle = value; RaisePropertyChanged("Angle"); }
        }
        public double CenterX
        {
            get { return _centerX; }
            set { _centerX = value; RaisePropertyChanged("CenterX"); }
        }
        public double CenterY
        {
            get { return _centerY; }
            set { _centerY = value; RaisePropertyChanged("CenterY"); }
        }
        public int QueueId
        {
            get { return _queueId; }
            set { _queueId = value;RaisePropertyChanged("QueueId"); }
        }
        public string RecipeCode
        {
            get { return _recipeCode; }
            set { _recipeCode = value;RaisePropertyChanged("RecipeCode"); }
        }
        public int RecipeVersion
        {
            get { return _recipeVersion; }
            set { _recipeVersion = value;RaisePropertyChanged("RecipeVersion"); }
        }
        public string RecipeName
        {
            get { return _recipeName; }
            set { _recipeName = value;RaisePropertyChanged("RecipeName"); }
        }
        public int RecipeState
        {
            get { return _recipeState; }
            set { _recipeState = value; RaisePropertyChanged("RecipeState"); }
        }

        public Color PatternMemoColor
        {
            get { return _patternMemoColor; }
            set { _patternMemoColor = value; RaisePropertyChanged("PatternMemoColor"); }
        }

        public bool TransportFlag
        {
            get { return _transportFlag; }
            set { _transportFlag = value; RaisePropertyChanged("TransportFlag"); }
        }

        public string PotSize
        {
            get { return _potSize; }
            set { _potSize = value; RaisePropertyChanged("PotSize"); }
        }
        /// <summary>
        /// The local copy keeps the null check and the invocation on the same delegate, even if
        /// PropertyChanged is unsubscribed concurrently.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
