/*
 * Exposes three path strings that callers can read but only code inside this class can assign.
 */
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;

namespace SolidworksQuickPanelApp
{
    public class DatabaseManager
    {
        public string ConfigFolder { get; private set; }
        public string RecentProjectsFile { get; private set; }
        public string FavoritesFile { get; private set; }
    }
}
