using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelbeRel
{
    /// <summary>
    /// Helpers that let the control behave in a COM (ActiveX) host: colours cross the COM
    /// boundary as OLE colours (an int, 0x00BBGGRR, or 0x800000nn for a system colour), and focus
    /// leaving the control or one of its children reaches the control's validation.
    /// </summary>
    internal sealed partial class ActiveXControlHelpers
    {
        private ActiveXControlHelpers()
        {
        }

        internal static int GetOleColorFromColor(Color color)
        {
            return ColorTranslator.ToOle(color);
        }

        internal static Color GetColorFromOleColor(int oleColor)
        {
            return ColorTranslator.FromOle(oleColor);
        }

        /// <summary>
        /// Attaches the handler to LostFocus of the control and of every control inside it, so
        /// that focus leaving any nested child is seen by the user control.
        /// </summary>
        internal static void WireUpHandlers(Control ctl, EventHandler validationHandler)
        {
            if (ctl != null)
            {
                ctl.LostFocus += validationHandler;
                foreach (Control child in ctl.Controls)
                {
                    WireUpHandlers(child, validationHandler);
                }
            }
        }

        /// <summary>
        /// Runs when the user control itself loses focus. A COM host moves focus without the
        /// Windows Forms focus logic, so when the focus has gone to the host (no child holds it)
        /// the child that was active is validated here: its Validating and Validated events run.
        /// </summary>
        internal static void HandleFocus(UserControl f)
        {
            if (!f.ContainsFocus)
            {
                f.Validate();
            }
        }
    }
}
