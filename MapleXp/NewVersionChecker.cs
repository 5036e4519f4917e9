/*
 * Downloads a small XML version file and reads its root element's stable and devel attributes as
 * Version values. CheckVersion does not throw: load errors are wrapped with the source location
 * and stored, like any other exception, in ExcCaught, which callers read along with VersionStable
 * and VersionDevelopment.
 */
using System;
using System.Xml;
using System.IO;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Checks if new stable version released
	/// </summary>
	sealed class NewVersionChecker
	{
		const	string		CheckXmlPath = "http://www.product.example/auto/versions-06.xml";

		const	string		AttributeVersionStable = "stable";
		const	string		AttributeVersionDevel = "devel";

		Exception		excCaught = null;

		Version			verStable = null;
		Version			verDevelopment = null;

		internal Exception	ExcCaught {get {return excCaught;}}
		internal Version	VersionStable {get {return verStable;}}
		internal Version	VersionDevelopment {get {return verDevelopment;}}

		internal void CheckVersion()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				try
				{
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					readerSettings.DtdProcessing = DtdProcessing.Ignore;
					using (XmlReader reader = XmlReader.Create(CheckXmlPath, readerSettings))
					{
						doc.Load(reader);
					}
				}
				catch(Exception excMy)
				{
					throw new ApplicationException("Error loading " + CheckXmlPath, excMy);
				}

				verStable = ToVersion(doc.DocumentElement.GetAttribute(AttributeVersionStable));
				verDevelopment = ToVersion(doc.DocumentElement.GetAttribute(AttributeVersionDevel));
			}
			catch(Exception excMy)
			{
				excCaught = excMy;
			}
		}
		/// <summary>
		/// An empty attribute or "none" in any letter case gives null, meaning no such release.
		/// Other text, such as "1.2.3", is parsed, and a malformed value throws into ExcCaught; a
		/// stable value already parsed stays set.
		/// </summary>
		private Version ToVersion(string str)
		{
			if (StringEx.IsVoid(str)) return null;
			if (string.Compare(str, "none", true)==0) return null;
			return new Version(str);
		}
	}
}
