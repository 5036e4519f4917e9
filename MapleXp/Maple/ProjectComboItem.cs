/*
 * Pairs a record id with its text for one combo entry, and ToString returns the text's native
 * value, so a control that lists items by ToString shows that text.
 */
namespace Maple {
  using System.Windows.Forms;
  using Cedar.Data.Types;
  using Cedar.Data;

  /// <summary>
  /// Inline class of combo item
  /// </summary>
  internal class ProjectComboItem
  {
    public TpInt32    nRecordId;
    public TpString   nRecordText;

    // ctor
    public ProjectComboItem( TpInt32 recID, TpString recText )
    {
      nRecordId = recID;
      nRecordText = recText;
    }

    public override string ToString ()
    {
      return this.nRecordText.Native;
    }
  }
}
