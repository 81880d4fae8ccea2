/*
 * Gives code written in the My.Settings style static access to the program's settings, by handing
 * out the one shared settings object.
 */
namespace MineTra.My
{
    /// <summary>
    /// VB's My.Settings: the program's settings (Properties.Settings).
    /// </summary>
    [Microsoft.VisualBasic.HideModuleNameAttribute()]
    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class MySettingsProperty
    {
        [System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::MineTra.Properties.Settings Settings
        {
            get
            {
                // This is the same Settings.Default instance that AppSettings reads and saves, so
                // a value changed through either one is seen by the other.
                return global::MineTra.Properties.Settings.Default;
            }
        }
    }
}
