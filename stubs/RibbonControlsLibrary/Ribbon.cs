// Stand-in for RibbonControlsLibrary (Microsoft.Windows.Controls.Ribbon), which no registry serves:
// each class hands on to the framework's own System.Windows.Controls.Ribbon class of the same name.
namespace Microsoft.Windows.Controls.Ribbon
{
    public class RibbonWindow : System.Windows.Controls.Ribbon.RibbonWindow { }
    public class Ribbon : System.Windows.Controls.Ribbon.Ribbon { }
    public class RibbonTab : System.Windows.Controls.Ribbon.RibbonTab { }
    public class RibbonGroup : System.Windows.Controls.Ribbon.RibbonGroup { }
    public class RibbonButton : System.Windows.Controls.Ribbon.RibbonButton { }
}
