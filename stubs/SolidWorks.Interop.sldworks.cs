// Stand-in for the CAD system's interop assembly (SolidWorks.Interop.sldworks), which no registry serves: StartupForm only imports its namespace.
namespace SolidWorks.Interop.sldworks
{
}
