namespace Cedar.Services
{
	/// <summary>
	/// Rewrites a format string before String.Format, e.g. to pick plural forms.
	/// </summary>
	public interface IResFormatPreprocessor
	{
		string PreprocessFormatter(string formatter, params object[] formatParameters);
	}
}
