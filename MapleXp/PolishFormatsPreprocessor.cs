/*
 * Replaces placeholders {#n/a/b/c} in a format string with a, b or c, chosen from parameter n's
 * numeric value by Polish plural rules.
 */
namespace MapleXp
{
  using System;
  using System.Text.RegularExpressions;
  using Cedar;
  using Cedar.Services;

  internal class PolishFormatsPreprocessor : IResFormatPreprocessor
  {
    internal PolishFormatsPreprocessor()
    {
    }

    #region IResFormatPreprocessor Members

    public string PreprocessFormatter( string formatter, params Object[] formatParameters )
    {
      Regex regex = new Regex( @"{#(\d+)/([^/}]*)/([^/}]*)/([^/}]*)}" );
      Match match = regex.Match( formatter );
      while( match.Success ) {
        int paramPosition = Int32.Parse( match.Groups[1].Value );
        Dbg.ConditionNegative( paramPosition >= 0 && paramPosition < formatParameters.Length,
                               "Index out of range" );
        long testValue = Int64.Parse(formatParameters[paramPosition].ToString());
        Dbg.ConditionNegative( testValue >= 0, "Testing value must be positive" );

        int index = TestValueToTextIndex( testValue );

        // Replace swaps every identical placeholder at once and the search restarts from the
        // start, so the loop ends when none remain.
        formatter = formatter.Replace( match.Groups[0].Value, match.Groups[2+index].Value );

        match = regex.Match( formatter );
      }

      return formatter;
    }

    #endregion

    #region polish cases
    /// <summary>
    /// Gives 0 for exactly 1, and 1 when the last digit is 2–4 but the number does not end in
    /// 12–14, otherwise 2. For example, 22 gives 1, 12 gives 2 (12 − 2 = 10), and 5 or 0 gives 2.
    /// </summary>
    private int TestValueToTextIndex( long testValue )
    {
      if( testValue == 1 )
        return 0;
      int val = (int)(testValue % 10);
      return ( val >= 2 && val <= 4 && testValue % 100 - val != 10 ) ? 1 : 2;
    }
    #endregion
  }
}
