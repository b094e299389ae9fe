using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace SWQuickPanel
{
    /// <summary>
    /// 应用程序检查更新
    /// </summary>
    public class AppUpdateService
    {
    }
}
