namespace MapleXp.Export
{
  using System;
  using System.Resources;

  using Cedar.Components;

  /// <summary>
  /// File-save description for the export's CSV file, as OpenMdbFile describes the database. The
  /// filter and title come from resources.
  /// </summary>
  internal class SaveCsvFile : SaveFileDescription
  {
    public SaveCsvFile()
    {
      InitializeComponent();
    }

    #region My Generated InitializeComponent

    private void InitializeComponent()
    {
      ResourceManager resources = new System.Resources.ResourceManager( typeof(SaveCsvFile) );
      DefaultExt = "csv";
      Filter = ((System.String)(resources.GetString("$this.Filter")));
      Title = ((System.String)(resources.GetString("$this.Title")));
    }

    #endregion
  }

}
