/*
 * Declares an empty class with no members or behavior.
 */
using SolidWorks.Interop.sldworks;
using System.Management;
namespace SolidworksQuickPanelApp
{
    public class StartupForm { }
}
