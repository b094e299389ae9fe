/*
 * Mutable record holding one project entry's values, with defaults set.
 */
using System;
using System.Windows.Forms;

namespace SolidworksQuickPanelApp
{
 public class RecentProject
 {
 public int Id { get; set; }
 public string FolderPath { get; set; } = "";
 public string ProjectName { get; set; } = "";
 /// <summary>
 /// Set to the UTC time at which the object is constructed, unless assigned afterwards.
 /// </summary>
 public DateTime LastOpened { get; set; } = DateTime.UtcNow;
 public string IconPath { get; set; } = "";
 }
}
