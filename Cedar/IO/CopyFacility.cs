using System;
using System.IO;

namespace Cedar.IO
{
	/// <summary>
	/// Writes files from streams (e.g. a bundled template file).
	/// </summary>
	public class CopyFacility
	{
		public CopyFacility() {}

		/// <summary>
		/// Write the whole source stream into a new file at destPath.
		/// </summary>
		/// <param name="source">Stream read from its current position to its end.</param>
		/// <param name="overwrite">False refuses an existing file.</param>
		/// <param name="destPath">Path of the file to write.</param>
		/// <exception cref="IOException">
		/// Thrown if the file cannot be written; the cause is the inner exception.
		/// </exception>
		public void CreateFileFromStream(Stream source, bool overwrite, string destPath)
		{
			Dbg.ParameterIsNull(source, "source");
			try
			{
				using (FileStream dest = new FileStream(destPath, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
				{
					byte[] buffer = new byte[0x10000];
					int count;
					while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
					{
						dest.Write(buffer, 0, count);
					}
				}
			}
			catch (Exception ex)
			{
				throw new IOException(IOExceptionCode.CreateFileFromStreamFailed, ex, destPath, ex.Message);
			}
		}
	}
}
