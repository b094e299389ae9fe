/*
 * Modal settings dialog that edits a ConfigData object passed in by the caller. The constructor
 * maps the stored lowercase mode and orientation strings to combo indices and shows opacity as a
 * whole percentage. Save writes every control back into that same object and returns OK. Cancel
 * just closes and leaves the object unchanged, so DialogResult is what separates the two outcomes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

public class ConfigForm : Form
{
    /// <summary>
    /// Save writes straight into this instance, so the caller sees the new values through its own
    /// reference.
    /// </summary>
    private ConfigData data;
    private ComboBox cmbMode;
    private ComboBox cmbOrientation;
    private TextBox txtGlobalAlpha;
    private CheckBox chkShowToggles;
    private Button btnSave;
    private Button btnCancel;

    public ConfigForm(ConfigData data)
    {
        this.data = data;
        
        this.Text = "QuickPanel Settings";
        this.Size = new Size(300, 220);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.MaximizeBox = false;
        this.MinimizeBox = false;

		// Mode
		Label lblMode = new Label { Text = "Panel Mode:", Left = 20, Top = 20, Width = 100 };
		cmbMode = new ComboBox { Left = 130, Top = 15, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
		cmbMode.Items.AddRange(new string[] { "Auto", "Horizontal", "Vertical" });
		cmbMode.SelectedIndex = 0;
	    // Any value other than the exact lowercase strings falls to index 0 (Auto). That includes
	    // "auto", null and differently cased text.
	    switch (data.PanelMode) {
            case "horizontal": cmbMode.SelectedIndex = 1; break;
            case "vertical": cmbMode.SelectedIndex = 2; break;
            default: cmbMode.SelectedIndex = 0; break;
        }
		this.Controls.Add(lblMode);
		this.Controls.Add(cmbMode);

		// Orientation
		Label lblOrient = new Label { Text = "Orientation:", Left = 20, Top = 50, Width = 100 };
		cmbOrientation = new ComboBox { Left = 130, Top = 45, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
		cmbOrientation.Items.AddRange(new string[] { "Auto", "Landscape", "Portrait" });
		cmbOrientation.SelectedIndex = 0;
	    switch (data.Orientation) {
            case "landscape": cmbOrientation.SelectedIndex = 1; break;
            case "portrait": cmbOrientation.SelectedIndex = 2; break;
            default: cmbOrientation.SelectedIndex = 0; break;
        }
		this.Controls.Add(lblOrient);
		this.Controls.Add(cmbOrientation);

		// Opacity
		Label lblAlpha = new Label { Text = "Panel Opacity (10-100):", Left = 20, Top = 80, Width = 130 };
		txtGlobalAlpha = new TextBox { Left = 160, Top = 75, Width = 90 };
		// GlobalAlpha is stored as a fraction and shown as a percentage. For example, 0.35 becomes
		// "35".
		txtGlobalAlpha.Text = ((int)Math.Round(data.GlobalAlpha * 100)).ToString();
		this.Controls.Add(lblAlpha);
		this.Controls.Add(txtGlobalAlpha);

		// Toggles
		chkShowToggles = new CheckBox { Text = "Show Power Toggles", Left = 20, Top = 110, Width = 200 };
		chkShowToggles.Checked = data.ShowPowerToggles;
		this.Controls.Add(chkShowToggles);

		btnSave = new Button { Text = "Save", Left = 40, Top = 145, Width = 80 };
		btnSave.Click += BtnSave_Click;
		this.Controls.Add(btnSave);

		btnCancel = new Button { Text = "Cancel", Left = 140, Top = 145, Width = 80 };
		// Closes without writing anything to data.
		btnCancel.Click += (s, e) => this.Close();
		this.Controls.Add(btnCancel);
    }

    private void BtnSave_Click(object sender, EventArgs e)
    {
        // Index 0 saves "auto", which the constructor's default case maps back to Auto on the next
        // open.
        if (cmbMode.SelectedIndex == 1) data.PanelMode = "horizontal";
        else if (cmbMode.SelectedIndex == 2) data.PanelMode = "vertical";
        else data.PanelMode = "auto";

        if (cmbOrientation.SelectedIndex == 1) data.Orientation = "landscape";
        else if (cmbOrientation.SelectedIndex == 2) data.Orientation = "portrait";
        else data.Orientation = "auto";

        int alphaVal;
        // Text that is not a number leaves GlobalAlpha as it was. Otherwise the value is clamped
        // to 10-100, so "5" saves 0.1 and "150" saves 1.0.
        if (int.TryParse(txtGlobalAlpha.Text, out alphaVal))
        {
            if (alphaVal < 10) alphaVal = 10;
            if (alphaVal > 100) alphaVal = 100;
            data.GlobalAlpha = alphaVal / 100.0;
        }

        data.ShowPowerToggles = chkShowToggles.Checked;

        // A ShowDialog caller can tell Save from Cancel only through this result.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
}
