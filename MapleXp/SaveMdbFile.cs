namespace MapleXp
{
  using System;
  using System.Resources;

  using Cedar.Components;

  /// <summary>
  /// File-save description for a new .mdb database, the twin of OpenMdbFile. The filter and title
  /// come from resources.
  /// </summary>
  internal class SaveMdbFile : SaveFileDescription
  {
    public SaveMdbFile()
    {
      InitializeComponent();
    }

    #region My Generated InitializeComponent

    private void InitializeComponent()
    {
      ResourceManager resources = new System.Resources.ResourceManager( typeof(SaveMdbFile) );
      DefaultExt = "mdb";
      Filter = ((System.String)(resources.GetString("$this.Filter")));
      Title = ((System.String)(resources.GetString("$this.Title")));
    }

    #endregion
  }

}
