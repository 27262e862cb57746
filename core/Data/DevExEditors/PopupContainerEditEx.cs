/*
 * A generic popup editor that creates an instance of a user control type, docks it in its own
 * popup container and uses that container as the dropdown. The popup is never smaller than the
 * control's initial size. The bounds DevExpress computes for the popup are moved horizontally so
 * the popup stays within the combined span of all screens. ShowPopup reapplies the size limits and
 * the popup control each time it opens.
 */
namespace Taldetec.Data.DevExEditors
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;


    /// <summary>
    /// Базовый класс всплывающего редактора
    /// </summary>
    public class PopupContainerEditEx<TEditor, TUserControl, TStyle> : PopupContainerEdit
    where TEditor     : PopupContainerEdit
    where TUserControl: UserControl
    where TStyle      : EditStyleDescription, new()
    {
        #region Constructors

        /// <summary>
        /// A static constructor runs once per closed generic type, so each TEditor and TStyle
        /// combination registers its own repository item.
        /// </summary>
        static PopupContainerEditEx()
        {
            RepositoryItems.RepositoryItemPopupContainerEditEx<TEditor, TStyle>.RegisterCustomEdit();
        }

        protected PopupContainerEditEx()
        {
            // Including NonPublic lets user controls with non-public parameterless constructors be
            // created. If the result is null, no popup control is assigned and UserControl stays
            // null.
            var userControl = Activator.CreateInstance(typeof(TUserControl), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null)
                as UserControl;

            if (userControl != null)
            {
                // The control's starting size becomes the minimum popup size that ShowPopup
                // applies later.
                _minPopupSize      = userControl.Size;
                AddUserControl(userControl);
                Properties.PopupControl = _popupControl;
            }
        }

        #endregion // Constructors



        #region Methods

        /// <summary>Вычислить местоположение popup-контрола</summary>
        /// <returns>Новое местоположение popup-контрола</returns>
        protected override Rectangle CalcPopupFormBounds(Size size_)
        {
            // The bounds are adjusted only once the popup container has a parent; before that, the
            // base bounds are returned as they are.
            var result = base.CalcPopupFormBounds(size_);

            var parent = _popupControl.Parent;
            if (parent != null)
            {
                // вычислим величину самого левого экрана - Min(Screen.Bounds.Left)
                var leftScreenX = 0;

                // вычислим ширину всех экранов
                var allScreenRect = new Rectangle();
                // The widths of all screens are summed, so allScreenRect.Right equals the total
                // width. leftScreenX ends at the smallest screen X, or 0 if no screen has a
                // negative X. Height is taken from the primary screen and is not used below.
                foreach (var screen in Screen.AllScreens)
                {
                    allScreenRect.Width += screen.Bounds.Width;
                    if (screen.Primary)
                        allScreenRect.Height = screen.Bounds.Height;

                    if (leftScreenX > screen.Bounds.X)
                        leftScreenX = screen.Bounds.X;
                }


                #region wPopup выходит за левую грань контрола

                // вычислим положение экрана по отношению к контролу
                var posInScreen = RectangleToScreen(ClientRectangle);

                // соотношение остатка contrSize.Width и PopupSize.Width
                var deltaWidth = result.Width - posInScreen.Width;

                // смещение от левого края экрана
                var deltaFromScreenLeft = result.X - posInScreen.X;

                // сдвинем положение контрола так, чтобы экран не выходил за левую грань
                var shiftLeft = result.X - deltaWidth - deltaFromScreenLeft;

                // контрол находится за левой гранью
                if (shiftLeft < leftScreenX)
                    shiftLeft = leftScreenX;
                #endregion // wPopup выходит за левую грань контрола


                #region wPopup выходит за правую грань контрола

                // Keeps the popup's right edge within the screens. With two 1920-wide screens at
                // X=0 and X=1920, a popup of width 300 at shiftLeft 3700 gives 4000 > 3840, so it
                // moves to 3540.
                var horSize = shiftLeft + result.Width - leftScreenX;
                if (horSize > allScreenRect.Right)
                    shiftLeft = allScreenRect.Right - result.Width + leftScreenX;
                #endregion // wPopup выходит за правую грань контрола


                // Only X changes; the Y chosen by the base class is kept.
                var newPos = new Point(shiftLeft, result.Y);
                result.Location = newPos;
            }

            return result;
        }


        /// <summary>Иницилизировать PopupControl</summary>
        private void InitPopupControl()
        {
            // Called from ShowPopup after the size limits and the popup control are set, and
            // before the base class shows the popup.
            CalcBestSize();
        }


        /// <summary>Добавить пользовательский контрол</summary>
        /// <param name="userControl_">UserControl</param>
        private void AddUserControl(UserControl userControl_)
        {
            // Fill docking makes the user control resize together with the popup container.
            UserControl = userControl_;
            UserControl.Dock = DockStyle.Fill;
            _popupControl.Controls.Add(UserControl);
        }


        /// <summary>Показать popup-контрол</summary>
        public override void ShowPopup()
        {
            // Reapplied on every show, so the popup cannot be shown smaller than the user
            // control's original size. The editor's own container is also set again as the popup
            // control before base.ShowPopup opens it.
            _popupControl.MinimumSize               = _minPopupSize;
            Properties.PopupFormMinSize             = _minPopupSize;

            Properties.PopupControl                 = _popupControl;

            InitPopupControl();

            base.ShowPopup();
        }


        #endregion // Methods



        #region Properties

        /// <summary>Тип редактора</summary>
        public override string EditorTypeName { get { return typeof(TEditor).Name; } }

        /// <summary>Пользовательский контрол</summary>
        public UserControl UserControl { get; private set; }

        #endregion // Properties



        #region Data

        private readonly Size _minPopupSize;

        /// <summary>
        /// Created as a field initializer, so the container exists before the constructor body adds
        /// the user control to it.
        /// </summary>
        private readonly PopupContainerControl _popupControl = new PopupContainerControl();

        #endregion // Data
    }
}
