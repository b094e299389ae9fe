using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ConfigFormTests
{
    static T Find<T>(Form form, string text = null) where T : Control
    {
        return form.Controls.OfType<T>().First(c => text == null || c.Text == text);
    }

    // Shows the dialog on data, lets edit change its controls, then clicks the named button.
    static void Run(ConfigData data, string button, System.Action<Form> edit = null)
    {
        using (var form = new ConfigForm(data))
        {
            form.Show();
            if (edit != null) edit(form);
            Find<Button>(form, button).PerformClick();
        }
    }

    [Fact]
    public void DialogShowsDataAndSaveWritesChoicesBack()
    {
        var data = new ConfigData { PanelMode = "vertical", Orientation = "landscape", GlobalAlpha = 0.756, ShowPowerToggles = true };
        using (var form = new ConfigForm(data))
        {
            var combos = form.Controls.OfType<ComboBox>().ToList();
            Assert.Equal("Vertical", combos[0].Text);
            Assert.Equal("Landscape", combos[1].Text);
            Assert.Equal("76", Find<TextBox>(form).Text);
            Assert.True(Find<CheckBox>(form).Checked);
        }
        Run(data, "Save", form =>
        {
            var combos = form.Controls.OfType<ComboBox>().ToList();
            combos[0].SelectedIndex = 1;
            combos[1].SelectedIndex = 2;
            Find<TextBox>(form).Text = "40";
            Find<CheckBox>(form).Checked = false;
        });
        Assert.Equal("horizontal", data.PanelMode);
        Assert.Equal("portrait", data.Orientation);
        Assert.Equal(0.40, data.GlobalAlpha, 6);
        Assert.False(data.ShowPowerToggles);
    }

    [Fact]
    public void SaveAndCancelRules()
    {
        var data = new ConfigData { PanelMode = "vertical", GlobalAlpha = 0.5 };
        Run(data, "Save", form => Find<TextBox>(form).Text = "5");
        Assert.Equal(0.10, data.GlobalAlpha, 6);
        Run(data, "Save", form => Find<TextBox>(form).Text = "250");
        Assert.Equal(1.0, data.GlobalAlpha, 6);

        data = new ConfigData { PanelMode = "sideways", Orientation = "portrait", GlobalAlpha = 0.5 };
        Run(data, "Save", form => Find<TextBox>(form).Text = "half");
        Assert.Equal(0.5, data.GlobalAlpha, 6);
        Assert.Equal("auto", data.PanelMode);
        Assert.Equal("portrait", data.Orientation);

        data = new ConfigData { Orientation = "landscape", GlobalAlpha = 0.3 };
        Run(data, "Save");
        Assert.Equal("auto", data.PanelMode);

        data = new ConfigData { PanelMode = "vertical", Orientation = "landscape", GlobalAlpha = 0.3, ShowPowerToggles = true };
        Run(data, "Cancel", form =>
        {
            form.Controls.OfType<ComboBox>().First().SelectedIndex = 0;
            Find<TextBox>(form).Text = "90";
            Find<CheckBox>(form).Checked = false;
        });
        Assert.Equal("vertical", data.PanelMode);
        Assert.Equal("landscape", data.Orientation);
        Assert.Equal(0.3, data.GlobalAlpha, 6);
        Assert.True(data.ShowPowerToggles);
    }
}
