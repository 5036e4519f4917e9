/*
 * Fetches a change log for the current language and sorts its entries newer than the running
 * version into a stable list and a devel list. When neither given version is newer than the
 * running one, it sets LatestInstalled and downloads nothing. The file name adds "-", the language
 * code and ".xml" to the base path, so code "pl" gives "<base>-pl.xml". Failures are stored in
 * ExcCaught instead of thrown, and entries added before a failure stay in the lists.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Pobiera wykaz zmian
	/// </summary>
	sealed class NewVersionCheckerLog
	{
		const	string	xmlQueryVersion = "/root/version";
		const	string	xmlQueryLine = "line";
		const	string	attrVersion = "version";
		const	string	attrType = "type";
		const	string	CheckXmlPath = "http://www.product.example/auto/log-09";

		Exception		excCaught = null;
		bool			latestInstalled = false;
		ArrayList		logStable = new ArrayList();
		ArrayList		logDevel = new ArrayList();

		internal Exception	ExcCaught {get {return excCaught;}}
		internal bool		LatestInstalled{get {return latestInstalled;}}
		internal ArrayList	LogStable {get {return logStable;}}
		internal ArrayList	LogDevel {get {return logDevel;}}

		private string GetXmlLocalizedPath()
		{
			return string.Format("{0}-{1}.xml", CheckXmlPath, LanguageHelper.GetCurrentLanguageCode());
		}

		internal void CheckLog(Version stableVersion, Version develVersion)
		{
			Version currentVersion = ApplicationCore.GetVersion();
			// A null stableVersion (no stable version on the server) is nothing newer than this one.
			if (stableVersion == null || currentVersion >= stableVersion)
			{
				if (develVersion == null || currentVersion >= develVersion)
				{
					this.latestInstalled = true;
					return;
				}
			}

			try
			{
				XmlDocument doc = new XmlDocument();
				string localizedPath = GetXmlLocalizedPath();
				try
				{
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					readerSettings.DtdProcessing = DtdProcessing.Ignore;
					using (XmlReader reader = XmlReader.Create(localizedPath, readerSettings))
					{
						doc.Load(reader);
					}
				}
				catch(Exception excMy)
				{
					throw new ApplicationException("Error loading " + localizedPath, excMy);
				}
				foreach (XmlElement elemVer in doc.SelectNodes(xmlQueryVersion))
				{
					string attrValue = elemVer.GetAttribute(attrVersion);
					Version elemVersion = new Version(attrValue);
					// With the current version 1.0, stable 1.2 and devel 1.4, entry 0.9 is
					// skipped, 1.1 goes to the stable list and 1.3 to the devel list. With a null
					// stableVersion, the comparison below is false, so every newer entry goes to
					// the devel list.
					if (elemVersion <= currentVersion) continue;
					bool fisStableLog;
					if (elemVersion <= stableVersion)
					{
						fisStableLog = true;
					}
					else
					{
						Dbg.ConditionNegative(develVersion != null && elemVersion <= develVersion,
							"Inconsistency in change log versioning");
						fisStableLog = false;
					}

					foreach (XmlElement elemLine in elemVer.SelectNodes(xmlQueryLine))
					{
						// Every line element of one version element lands in the same list, as a
						// LogEntry of its type attribute and inner text.
						ArrayList targetArray = fisStableLog ? this.logStable : this.logDevel;
						targetArray.Add(new LogEntry(elemLine.GetAttribute(attrType), elemLine.InnerText));
					}
				}
			}
			catch(Exception excMy)
			{
				excCaught = excMy;
			}
		}
	}
}
