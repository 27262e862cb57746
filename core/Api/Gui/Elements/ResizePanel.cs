/*
 * Narrow panel docked on the same side as another control that changes the device-selection icon
 * size by running one of the supplied ViewShowDeviceSelectionCommand objects. The panel never sets
 * _currentSetting itself: a command runs, and the new value returns through
 * EventManager.UpdateProgramSettings, which then refreshes the arrow image and which resize
 * elements are visible. A click toggles between the 300x900 and 300x300 sizes; the four-argument
 * constructor adds a centred arrow picture that follows the setting, and hovering darkens the
 * background. Dragging snaps a DeviceSelectionPanel to its nearest offered size and changes the
 * width of any other control directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements
{


    public class ResizePanel : Panel
    {
        #region private fields

        /// <summary>
        /// Control being resized; the constructor reads its Dock, so it must not be null.
        /// </summary>
        Control _resizeItem = null;
        Color _hoverBackColor = Color.Black;
        Color _originalBackColor = Color.White;

        bool _useMouseDragDropReisze = false;
        bool _useFlapResize = false;

        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Every entry must be a ResizeElement; AddResizeElement casts and throws
        /// InvalidCastException for other panels.
        /// </summary>
        private List<ResizeElement> _resizeElements = new List<ResizeElement>();
        private Point _lastPosition = new Point();
        private bool _resizeMouseMoveActive = false;
        private PictureBox _pictureBox = null;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
        /// HoverCountChanged updates elements through Invoke.
        /// </summary>
        private System.Timers.Timer _hoverTimer = new System.Timers.Timer(1000);
        /// <summary>
        /// While true, HoverCountChanged returns at once and elements are shown as soon as they are
        /// added.
        /// </summary>
        private bool _allwaysVisible = true;
        /// <summary>
        /// Net count of mouse enters minus leaves over the panel and its elements.
        /// </summary>
        private int _hovering = 0;

        Image _arrowLeft = null;
        Image _arrowRight = null;

        /// <summary>
        /// Holds the enum's default value until the first UpdateProgramSettings event arrives.
        /// </summary>
        Taldetec.Api.Settings.EDeviceIconSize _currentSetting = default(Settings.EDeviceIconSize);
        List<Commands.ViewShowDeviceSelectionCommand> _sizeCommands = null;

        #endregion
        #region public methods

        /// <summary>
        /// Runs the three-argument constructor first. The hover color keeps 80% of each channel,
        /// e.g. (200, 100, 50) becomes (160, 80, 40).
        /// </summary>
        public ResizePanel(Control itemToResize_, List<Commands.ViewShowDeviceSelectionCommand> sizeCommands_, Color backColor_, Image arrowImage_) : this(itemToResize_, sizeCommands_, backColor_)
        {
            _hoverBackColor = ChangeLightness(backColor_, 0.8f);
            _originalBackColor = backColor_;
            if (arrowImage_ != null)
            {
                this.Width = 7;
                _arrowRight = arrowImage_;
              // The left arrow is a mirrored copy, so flipping it leaves the caller's image
              // untouched.
              _arrowLeft = new Bitmap(_arrowRight);
                _arrowLeft.RotateFlip(RotateFlipType.RotateNoneFlipX);

                _pictureBox = new PictureBox();
                _pictureBox.Image = _arrowRight;
                _pictureBox.Width = this.Width;
                _pictureBox.Height = this.Width;
                _pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                // Moving onto the picture raises the panel's MouseLeave, so the picture gets the
                // same handlers to keep the click and hover color working over it.
                _pictureBox.Click += OnResizePanel_Click;
                _pictureBox.MouseEnter += OnResizePanel_MouseEnter;
                _pictureBox.MouseLeave += OnResizePanel_MouseLeave;
                this.Controls.Add(_pictureBox);
            }
        }

        public ResizePanel(Control itemToResize_, List<Commands.ViewShowDeviceSelectionCommand> sizeCommands_, Color backColor_) : base()
        {
            _resizeItem = itemToResize_;
            _sizeCommands = sizeCommands_;
            this.Dock = _resizeItem.Dock;
            this.BackColor = backColor_;
    
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;

            this.SizeChanged +=OnResizePanel_SizeChanged;
            this.Click += OnResizePanel_Click;

            if (_useMouseDragDropReisze)
            {
                Cursor = Cursors.VSplit;
                DoubleClick += OnResizePanel_DoubleClick;
                MouseMove += OnResizePanel_MouseMove;
                MouseDown += On_MouseDown;
                MouseUp += On_MouseUp;
                Width = 4;
            }

            if (_useFlapResize)
            {
                this._hoverTimer.Elapsed += OnHoverTimer_Elapsed;
                Width = 4;
                this.BackColor = Color.LightGray;
                
            }
          
            this.MouseEnter += OnResizePanel_MouseEnter;
            this.MouseLeave += OnResizePanel_MouseLeave;

            // Subscribes to a static event, so the event keeps a reference to this panel.
            Taldetec.Api.Common.Events.EventManager.UpdateProgramSettings += OnEventManager_UpdateProgramSettings;
        }


        

        /// <summary>
        /// Centres the picture, e.g. a 7x400 client area and a 7x7 picture give Left 0 and Top 196.
        /// </summary>
        void OnResizePanel_SizeChanged(object sender_, EventArgs eventArgs_)
        {
            if (_pictureBox != null)
            {
                _pictureBox.Left = (this.ClientSize.Width - _pictureBox.Width) / 2;
                _pictureBox.Top = (this.ClientSize.Height - _pictureBox.Height) / 2;
            }
        }



        /// <summary>
        /// 300x900 goes to 300x300, and 300x300 or any other setting, HIDDEN included, goes to
        /// 300x900 or 300x300 respectively.
        /// </summary>
        void OnResizePanel_Click(object sender_, EventArgs eventArgs_)
        {
            var nextSetting = default(Settings.EDeviceIconSize);
            if (_currentSetting == Settings.EDeviceIconSize.SIZE_300X900)
            {
                nextSetting = Settings.EDeviceIconSize.SIZE_300x300;
            }
            else if (_currentSetting == Settings.EDeviceIconSize.SIZE_300x300)
            {
                nextSetting = Settings.EDeviceIconSize.SIZE_300X900;
            }
            else
            {
                nextSetting = Settings.EDeviceIconSize.SIZE_300x300;
            }
            SetNextSetting(nextSetting);
            
        }

        void OnResizePanel_MouseMove(object sender_, MouseEventArgs eventArgs_)
        {
            if (_resizeMouseMoveActive)
            {
                var direction = 0;

                // _lastPosition is not updated while moving, so the distance is measured from the
                // press point and grows as the drag continues.
                direction = GetHorizontalDirection(_lastPosition, new Point(eventArgs_.X, eventArgs_.Y));

                ResizeParentItem(direction, 10);
            }
        }

        /// <summary>
        /// Method to show / Hide the resize elements under the mouse if the mouse is over the resize panel
        /// </summary>
        void HoverCountChanged(int changeDiff_)
        {

            if (_allwaysVisible)
            {
                return;
            }

            bool itemVisible = true;
            _hovering += changeDiff_;

            // A zero change comes from the timer or a settings update; while the timer runs it
            // hides the elements and resets the count, otherwise the elements are shown.
            if (changeDiff_ == 0 && _hoverTimer.Enabled)
            {
                _hoverTimer.Stop();
                itemVisible = false;
                _hovering = 0;
            }
            else
            {

                if (_hovering > 0 && !_hoverTimer.Enabled)
                {
                    _hoverTimer.Start();
                }
                itemVisible = true;
            }

            foreach (var element in _resizeElements)
            {
               
                // Invoke moves the change onto each element's UI thread because this can run on
                // the timer's thread; the element's handle must already exist.
                element.Invoke(new Action(() =>
                    {
                        element.Visible = itemVisible;
                    }
                ));
            }

        }

        /// <summary>
        /// Hooks the element's hover into the shared count, then applies the current setting to its
        /// visibility.
        /// </summary>
        public void AddResizeElement(System.Windows.Forms.Panel resizeElement_)
        {
            _resizeElements.Add((ResizeElement)resizeElement_);
            resizeElement_.MouseEnter += OnResizeElement_MouseEnter;
            resizeElement_.MouseLeave += OnResizeElement_MouseLeave;
            if (_allwaysVisible)
            {
                resizeElement_.Visible = true;
            }

            CheckResizeElements();
        }

        public void SetNextSetting(System.Windows.Forms.ArrowDirection direction_)
        {
            var nextSetting = GetNexSetting(direction_);
            SetNextSetting(nextSetting);
            
        }


        /// <summary>
        /// A command whose CommandTargetValue equals targetValue_ must be in the list; with none,
        /// FirstOrDefault yields null and ExecuteMain throws NullReferenceException.
        /// </summary>
        public void SetNextSetting(Taldetec.Api.Settings.EDeviceIconSize targetValue_)
        {
            var changeCommand = _sizeCommands.Where(x => x.CommandTargetValue == targetValue_).FirstOrDefault();

            changeCommand.ExecuteMain();
        }


        /// <summary>
        /// 300x300 goes to HIDDEN; every other setting goes to 300x300.
        /// </summary>
        public void ToggleMinMaxVisible()
        {
            var targetSetting = Settings.EDeviceIconSize.SIZE_300x300;
            if (_currentSetting == targetSetting)
            {
                targetSetting = Settings.EDeviceIconSize.HIDDEN;
            }
            SetNextSetting(targetSetting);
        }

        #endregion
        #region private methods

        /// <summary>
        /// Steps the underlying integer by one, left down and otherwise up, and wraps to 0 only
        /// when it exceeds the count of enum values. A step with no matching member, or one landing
        /// on the zero member, yields default + 1, so value 0 is never returned.
        /// </summary>
        Settings.EDeviceIconSize GetNexSetting(ArrowDirection direction_)
        {
            var nextSetting = default(Settings.EDeviceIconSize);
            var currentSetting = (int)_currentSetting;
            if (direction_ == ArrowDirection.Left)
            {
                currentSetting--;
            }
            else
            {
                currentSetting++;
            }

            Array sizes = Enum.GetValues(typeof(Settings.EDeviceIconSize));

            if (currentSetting > sizes.Length)
            {
                currentSetting = 0;
            }

            foreach (Settings.EDeviceIconSize resolution in sizes.Cast<Settings.EDeviceIconSize>())
            {
                if ((int)resolution == currentSetting)
                {
                    nextSetting = resolution;
                    break;
                }
            }

            if (nextSetting == default(Settings.EDeviceIconSize))
            {
                nextSetting = nextSetting + 1;
            }

            return nextSetting;
        }

        /// <summary>
        /// This method changes the size of the "parent" control by shifting its dimensions by horizonalPixel_ amount horizontally.
        /// Shifts smaller than clearancePixel_ are ignored.
        /// </summary>
        void ResizeParentItem(int horizontalPixel_, int clearancePixel_ = 10)
        {
            if (Math.Abs(horizontalPixel_) < clearancePixel_)
            {
                return;
            }

            if (_resizeItem != null)
            {

                // A DeviceSelectionPanel is snapped to one of the widths that GetPossibleSizes
                // maps from each size setting.
                var deviceselectionPanel = _resizeItem as Gui.DeviceSelection.DeviceSelectionPanel;
                if (deviceselectionPanel != null)
                {
                    var possibleSizes = deviceselectionPanel.GetPossibleSizes();

                    var destinationSizeDef = default(Settings.EDeviceIconSize);

                    int closest = 0;
                    closest = GetClosestPosition(possibleSizes.Values.ToList(), _resizeItem.Width + horizontalPixel_);
                    destinationSizeDef = possibleSizes.Where(kvp => kvp.Value == closest).Select(kvp => kvp.Key).FirstOrDefault();


                    // Changes only when the snapped setting lies in the drag direction by enum
                    // order, e.g. a rightward drag needs a larger enum value than the current one.
                    if (((int)_currentSetting > (int)destinationSizeDef && horizontalPixel_ < 0) ||
                        ((int)_currentSetting < (int)destinationSizeDef && horizontalPixel_ > 0))
                    {
                        if (_currentSetting != destinationSizeDef)
                        {
                            var changeCommand = _sizeCommands.Where(x => x.CommandTargetValue == destinationSizeDef).FirstOrDefault();

                            if (changeCommand != null)
                            {
                                changeCommand.ExecuteMain();
                            }
                            else
                            {
                                // Without a command for the size, the panel is resized directly
                                // and no command runs.
                                deviceselectionPanel.SetNewSize(destinationSizeDef);
                            }
                        }
                    }
                }
                else
                {
                    // Other controls simply change width by the dragged amount.
                    _resizeItem.Width = _resizeItem.Width + horizontalPixel_;
                }
            }
        }

        /// <summary>
        /// Keeps the nearer value; ties go to the later one, e.g. [300, 600, 900] and 450 give 600.
        /// An empty list makes Aggregate throw InvalidOperationException.
        /// </summary>
        int GetClosestPosition(List<int> possiblePositions_, int currentNumber_)
        {
            int result = possiblePositions_.Aggregate((x, y) => Math.Abs(x - currentNumber_) < Math.Abs(y - currentNumber_) ? x : y);
            return result;
        }

        void On_MouseDown(object sender_, MouseEventArgs evArgs_)
        {
            _resizeMouseMoveActive = true;
            _lastPosition.X = evArgs_.X;
            _lastPosition.Y = evArgs_.Y;
        }

        void On_MouseUp(object sender_, MouseEventArgs evArgs_)
        {
            _resizeMouseMoveActive = false;
        }

        /// <summary>
        /// Scales R, G and B and drops alpha, so the result is opaque; a factor above 1 can push a
        /// channel past 255, which FromArgb rejects.
        /// </summary>
        Color ChangeLightness(Color color_, float diff_)
        {
            return Color.FromArgb((int)((float)color_.R * diff_), (int)((float)color_.G * diff_), (int)((float)color_.B * diff_));
        }

        /// <summary>
        /// HIDDEN hides right-pointing elements; any other setting shows them all. The picture
        /// shows the right arrow only at 300x300 and the left arrow for every other setting.
        /// </summary>
        void CheckResizeElements()
        {
            foreach (var element in _resizeElements)
            {
                if (_currentSetting == Settings.EDeviceIconSize.HIDDEN)
                {
                    if (element.Direction == ArrowDirection.Right && element.Visible == true)
                    {
                        element.Visible = false;
                    }
                }
                else
                {
                    if (!element.Visible)
                    {
                        element.Visible = true;
                    }
                }
            }

            if (_pictureBox != null)
            {
                if (_currentSetting == Settings.EDeviceIconSize.SIZE_300x300)
                {
                    _pictureBox.Image = _arrowRight;
                }
                else
                {
                    _pictureBox.Image = _arrowLeft;
                }
            }
        }

        int GetHorizontalDirection(Point sourcePoint_, Point destinationPoin_)
        {
            return destinationPoin_.X - sourcePoint_.X;
        }


        #endregion
        #region event handlers

        void OnResizePanel_MouseLeave(object sender_, EventArgs eventArgs_)
        {
            if (this._useFlapResize)
            {
                HoverCountChanged(-1);
            }

            // Restores the color saved by the four-argument constructor.
            this.BackColor = _originalBackColor;
        }

        void OnResizePanel_MouseEnter(object sender_, EventArgs eventArgs_)
        {
            if (this._useFlapResize)
            {
                HoverCountChanged(1);
            }
            this.BackColor = _hoverBackColor;

        }

        void OnResizeElement_MouseLeave(object sender_, EventArgs eventArgs_)
        {
            HoverCountChanged(-1);
        }

        void OnResizeElement_MouseEnter(object sender_, EventArgs eventArgs_)
        {
            HoverCountChanged(1);
        }

        void OnResizePanel_DoubleClick(object sender_, EventArgs eventArgs_)
        {
            _resizeMouseMoveActive = false;
            ToggleMinMaxVisible();
        }

        /// <summary>
        /// The only place _currentSetting changes; the zero hover change afterwards hides the
        /// elements if the timer is running.
        /// </summary>
        void OnEventManager_UpdateProgramSettings(object sender_, Taldetec.Api.Common.Events.ProgramSettingsEventArgs eventArgs_)
        {
            _currentSetting = eventArgs_.Settings.OptDeviceIconSize;
            CheckResizeElements();
            HoverCountChanged(0);
        }

        void OnHoverTimer_Elapsed(object sender_, System.Timers.ElapsedEventArgs eventArgs_)
        {
            // The call has to come before Stop, because HoverCountChanged(0) hides elements only
            // while the timer is still enabled.
            HoverCountChanged(0);
            _hoverTimer.Stop();
            _hoverTimer.Enabled = false;
        }
        #endregion event handlers
    }
}
