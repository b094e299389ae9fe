/*
 * Gives a button passed in by the caller a fixed flat look: dark blue fill, white text, hand
 * cursor, no border and no tab stop.
 */
using SWQuickPanel.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SWQuickPanel
{
    public partial class MainForm
    {
        /// <summary>
        /// 设置OK按钮样式
        /// </summary>
        private void SetOkButtonStyle(Button button)
        {
            button.BackColor = Color.FromArgb(43, 87, 154);
            button.ForeColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Microsoft YaHei UI", 8F, FontStyle.Regular);
            button.Cursor = Cursors.Hand;
            // With Flat style, a zero border leaves only the fill colour showing.
            button.FlatAppearance.BorderSize = 0;
            button.TabStop = false;
		}
	}
}
