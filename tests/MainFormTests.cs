using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one Windows Forms driver, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

    // Builds the panel with the given config.ini beside the assembly (none when null).
    static SW_QuickPanel.MainForm Open(string config)
    {
        if (config == null) File.Delete(ConfigFile);
        else File.WriteAllText(ConfigFile, config);
        try { return new SW_QuickPanel.MainForm(); }
        finally { File.Delete(ConfigFile); }
    }

    static string Field(Form form, string name)
    {
        return (string)typeof(SW_QuickPanel.MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void StartReadsConfigAndBuildsPanel()
    {
        using (var form = Open("ShortInsight_Folder=D:\\Insight\nEZType_Path=D:\\ez.exe\n"))
        {
            Assert.Equal("D:\\Insight", Field(form, "shortInsightFolder"));
            Assert.Equal("D:\\ez.exe", Field(form, "ezTypePath"));
            Assert.Equal(@"C:\SolidWorks_Temp\Reference", Field(form, "shortReferenceFolder"));
            Assert.Equal(@"C:\", Field(form, "workDrive"));
            Assert.Equal(16, form.Controls.OfType<Button>().Count());
            Assert.Single(form.Controls.OfType<TextBox>());
        }
    }

    [Fact]
    public void ConfigLineRules()
    {
        string config =
            "# WorkDrive=E:\\\n" +
            "ShortInsight_Folder = \"D:\\Quoted Dir\"\n" +
            "ShortReference_Folder=a=b\n" +
            "Unknown_Key=x\n" +
            "WorkDrive=F:\\\n" +
            "WorkDrive=G:\\\n";
        using (var form = Open(config))
        {
            Assert.Equal("D:\\Quoted Dir", Field(form, "shortInsightFolder"));
            Assert.Equal("a=b", Field(form, "shortReferenceFolder"));
            Assert.Equal("G:\\", Field(form, "workDrive"));
        }
        using (var form = Open(null))
        {
            Assert.Equal(@"C:\SolidWorks_Temp\ShortInsight", Field(form, "shortInsightFolder"));
            Assert.Equal(@"C:\SolidWorks_Temp\Reference", Field(form, "shortReferenceFolder"));
            Assert.Equal(@"C:\", Field(form, "workDrive"));
            Assert.Equal(@"C:\EZAUTOW64\Ezautow64.exe", Field(form, "ezTypePath"));
        }
    }
}
