/*
 * Reads and writes a control's protected DoubleBuffered property by reflection, so buffering can
 * be switched for any Control from outside its class. SetDoubleBuffered refuses to turn it on in a
 * terminal-server session. It reports success only when IsDoubleBuffered reads back the value that
 * was requested.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Extensions
{
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public static class ControlExtensions
    {
        public static bool SetDoubleBuffered(this Control control_, bool doSet_ = true)
        {
            if (control_ == null)
            {
                throw new ArgumentNullException("control_");
            }

            // Turning buffering off is still allowed in a remote session; only a request to turn
            // it on returns false early.
            if (doSet_ && SystemInformation.TerminalServerSession)
            {
                // Terminal Server sometimes has trouble with DoubleBuffered property of Control, so don't use it.
                return false;
            }

            // DoubleBuffered is protected on Control, hence the NonPublic flag. If the lookup
            // finds nothing, the method returns false and changes nothing.
            PropertyInfo prop = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            bool success = false;
            if (prop != null)
            {
                prop.SetValue(control_, doSet_, null);
                if (IsDoubleBuffered(control_) == doSet_)
                {
                    // Double check - if IF DoubleBuffered property is set to true and the property is actually set, then double buffered.
                    success = true;
                }
            }

            return success;
        }

        public static bool IsDoubleBuffered(this Control control_)
        {
            if (control_ == null)
            {
                throw new ArgumentNullException("control_");
            }

            bool isDoubleBuffered = false;

            PropertyInfo prop = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (prop != null)
            {
                // A missing property and a non-bool value both yield false, so false does not
                // prove the control is unbuffered.
                object objVal = prop.GetValue(control_);
                if (objVal != null && objVal is bool)
                {
                    isDoubleBuffered = (bool)objVal;
                }
            }

            return isDoubleBuffered;
        }
    }
}
