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
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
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
