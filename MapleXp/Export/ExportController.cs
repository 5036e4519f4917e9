/*
 * Builds a fresh set of default export settings and runs the export wizard on them as a modal
 * dialog owned by the given form.
 */
namespace MapleXp.Export
{
  // ----------------------------------------------------------------------------------

  using System;                 // Thrown Exceptions
  using System.Drawing;         // Icon
  using System.Windows.Forms;   // Form
  
  using Cedar;
  using Cedar.Data.Types;

  // ----------------------------------------------------------------------------------

  public class ExportController
  {
  /// <summary>
  /// Private, so the class is only used through its static method.
  /// </summary>
  private ExportController()
    {
    // Ctor of utility class - disabled    
    }

  public static void DoExport (Form form)
    {
    ExportSettings wSettings = new ExportSettings();
    ExportWizard   wWizard   = new ExportWizard (wSettings);
    wWizard.ShowDialog (form);
    }
  }

}
