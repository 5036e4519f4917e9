namespace MapleXp
{
  using System.Windows.Forms;

  /// <summary>
  /// Extended version of menu item to hold a quick task
  /// </summary>
  public class QuickTaskMenuItem : MenuItem
  {
    private IBrowseQuickTask quickTask;

    public QuickTaskMenuItem( IBrowseQuickTask qt )
    {
      quickTask = qt;
      // A null quick task makes a placeholder item that has no task.
      Text = (quickTask != null) ? quickTask.ToString() : "no quick tasks available";
      RadioCheck = true;    // checked operation
    }

    /// <summary>
    /// get the quick task storage; always successful
    /// </summary>
    public IBrowseQuickTask QuickTask
    {
      get {
        return this.quickTask;
      }
    }
  }
}
