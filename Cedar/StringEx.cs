namespace Cedar
{
	/// <summary>
	/// String helpers: null and empty strings are both "void".
	/// </summary>
	public sealed class StringEx
	{
		private StringEx() {/*With no instances*/}

		/// <summary>
		/// Never returns null: null becomes the empty string, any other string is kept as is.
		/// </summary>
		public static string Normalize(string str)
		{
			return (str == null) ? string.Empty : str;
		}

		/// <summary>
		/// True for null or empty.
		/// </summary>
		public static bool IsVoid(string str)
		{
			return (str == null  ||  str.Length == 0);
		}

		/// <summary>
		/// True for a string with at least one character.
		/// </summary>
		public static bool IsProper(string str)
		{
			return !IsVoid(str);
		}
	}
}
