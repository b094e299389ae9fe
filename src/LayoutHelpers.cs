/*
 * Builds styled WinForms controls: fonts with a fallback face, flat buttons clipped to rounded
 * corners, and color cards. A card's click and edit-button behavior depends on which Dashboard
 * panel it was created for. Dashboard.editMode is read when each event fires, so toggling it
 * changes card behavior without rebuilding the cards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

static partial class LayoutHelpers
{
    public static Font MakeFont(float size, FontStyle style = FontStyle.Regular)
    {
        // If constructing the first face throws, the second face is tried with the same size and
        // style.
        try { return new Font("Segoe UI", size, style); }
        catch { return new Font("Microsoft YaHei UI", size, style); }
    }

    public static Button Btn(string text, Color back, Color fore, Size size, int radius = 16)
    {
        var b = new Button { Text = text, BackColor = back, ForeColor = fore, Size = size, Cursor = Cursors.Hand, Font = MakeFont(10, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
        b.FlatAppearance.BorderSize = 0;
        b.Paint += (s, e) =>
        {
            // The corner arc box is capped at the button height, so radius 16 on a 12-pixel-high
            // button gives r = 12.
            int r = Math.Min(radius, b.Height);
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(0, 0, r, r, 180, 90);
            // The minus one keeps the right and bottom arcs inside the last pixel column and row,
            // so those edges are not clipped away.
            gp.AddArc(b.Width - r - 1, 0, r, r, 270, 90);
            gp.AddArc(b.Width - r - 1, b.Height - r - 1, r, r, 0, 90);
            gp.AddArc(0, b.Height - r - 1, r, r, 90, 90);
            gp.CloseAllFigures();
            // The region is rebuilt on every paint from the current size, so it follows resizes;
            // the path and the region it replaces are disposed.
            Region old = b.Region;
            b.Region = new Region(gp);
            old?.Dispose();
            gp.Dispose();
        };
        return b;
    }

    public static UserControl WrapColorCard(FlowLayoutPanel panel, Color color)
    {
        // The 160-pixel wrapper is wider than the 130-pixel label, leaving a strip on the right
        // where the divider line is drawn.
        var wrapper = new UserControl { Width = 160, Height = 128, Margin = new Padding(4), BackColor = Color.Transparent };

        var hit = new Label
        {
            Left = 0,
            Top = 0,
            Width = 130,
            Height = 128,
            BackColor = color,
            Cursor = Cursors.Hand
        };
        hit.Click += (s, e) =>
        {
            if (panel == Dashboard.appPanel)
            {
                if (Dashboard.editMode) { Dashboard.RemoveColorCard(wrapper, color); return; }
                LegacyApps.PickColorToClip(color);
            }
            else if (panel == Dashboard.fileFolderPanel || panel == Dashboard.folderCardPanel)
            {
                // Folder cards are looked up by their position in panel.Controls, so
                // colorCardPaths keys must follow control order. A wrapper that is not in the
                // panel gives -1, and nothing opens.
                var idx = panel.Controls.IndexOf(wrapper);
                if (idx >= 0 && LegacyFolders.colorCardPaths.TryGetValue(idx, out var uri)) LegacyFiles.OpenFolderUri(uri);
            }
        };

        var edit = new Button
        {
            Left = 112,
            Top = 2,
            Width = 16,
            Height = 16,
            BackColor = Color.White,
            ForeColor = Color.Black,
            Text = "\uE104",
            Font = new Font("Segoe MDL2 Assets", 7.5f),
            Padding = new Padding(0, -1, 0, 1),
            FlatStyle = FlatStyle.Flat,
            UseCompatibleTextRendering = true,
            Cursor = Cursors.Hand,
            TextAlign = ContentAlignment.MiddleCenter,
            Visible = false
        };
        edit.FlatAppearance.BorderSize = 0;
        edit.FlatAppearance.MouseDownBackColor = Color.White;
        edit.FlatAppearance.MouseOverBackColor = Color.White;
        edit.Click += (s, e) => { if (panel == Dashboard.appPanel) { Dashboard.RemoveColorCard(wrapper, color); return; } var i = panel.Controls.IndexOf(wrapper); if (i >= 0) RemoveFolderCard(i); };

        // On the app panel, the edit button shows only in edit mode; on either folder panel it
        // shows on every hover.
        wrapper.MouseEnter += (s, e) => { if (panel == Dashboard.appPanel) edit.Visible = Dashboard.editMode; else if (panel == Dashboard.fileFolderPanel || panel == Dashboard.folderCardPanel) edit.Visible = true; };
        wrapper.MouseLeave += (s, e) => edit.Visible = false;
        hit.MouseEnter += (s, e) => { if (panel == Dashboard.appPanel) edit.Visible = Dashboard.editMode; else if (panel == Dashboard.fileFolderPanel || panel == Dashboard.folderCardPanel) edit.Visible = true; };
        hit.MouseLeave += (s, e) => edit.Visible = false;
        // Moving onto the button fires MouseLeave on the wrapper or label, which hides it; this
        // handler shows it again.
        edit.MouseEnter += (s, e) => edit.Visible = true;
        edit.MouseLeave += (s, e) => edit.Visible = false;

        wrapper.Paint += (s, e) =>
        {
            // A faint white line at x = 130 marks the edge between the card and the spare strip.
            using (Pen pen = new Pen(Color.FromArgb(55, 255, 255, 255)))
                e.Graphics.DrawLine(pen, 130, 10, 130, 110);
        };

        wrapper.Controls.Add(hit);
        wrapper.Controls.Add(edit);
        return wrapper;
    }
}
