using System.IO;

namespace Cedar.Services
{
	/// <summary>
	/// Access to the resources of one type; see ResStorage for the rules of each member.
	/// </summary>
	public interface IResStorage
	{
		string GetString(string resCode);
		string GetString(int resNumber);
		string GetStringOpt(string resCode);

		Stream GetResourceStream(string resourceName);

		string FormatText(string resCode, params object[] formatParameters);
		string FormatText(int resNumber, params object[] formatParameters);

		/// <summary>
		/// Optional preprocessor applied to format strings before String.Format.
		/// </summary>
		IResFormatPreprocessor Preprocessor { get; set; }
	}
}
