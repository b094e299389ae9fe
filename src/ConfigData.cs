/// <summary>
/// The settings that ConfigForm edits: modes are lowercase strings, GlobalAlpha is a fraction.
/// </summary>
public class ConfigData
{
    public string PanelMode { get; set; }
    public string Orientation { get; set; }
    public double GlobalAlpha { get; set; }
    public bool ShowPowerToggles { get; set; }
}
