/*
 * Saves the configuration through the config service, raises OnConfigChanged if anyone subscribed,
 * then sets DialogResult to OK so a modal dialog closes.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SWQuickPanel.Services;

namespace SWQuickPanel.Forms
{
    /// <summary>
    /// Windows 原生风格的自定义窗口
    /// </summary>
    public partial class CustomizeForm
    {
        private void SaveAndNotify()
        {
            _configService.Save();
            OnConfigChanged?.Invoke();
            this.DialogResult = DialogResult.OK;
        }
    }
}
