namespace MapleXp
{
  using System;
  using System.Resources;

  using Cedar.Components;

  /// <summary>
  /// File-open description for .mdb databases. The filter and title come from resources.
  /// </summary>
  internal class OpenMdbFile : OpenFileDescription
  {
    public OpenMdbFile()
    {
      InitializeComponent();
    }

    #region My Generated InitializeComponent

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ResourceManager resources = new System.Resources.ResourceManager( typeof(OpenMdbFile) );
      DefaultExt = "mdb";
      Filter = ((System.String)(resources.GetString("$this.Filter")));
      Title = ((System.String)(resources.GetString("$this.Title")));
    }

    #endregion
  }

}
