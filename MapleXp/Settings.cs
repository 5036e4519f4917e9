using System;
using System.IO;
using System.Xml;

namespace MapleXp
{
	/// <summary>
	/// Base of the settings kept in the XML files of SettingsFileNames: each setting is a child
	/// element of the root element, its text written in the invariant form of XmlConvert and enums
	/// by name. A file is written only when a setting changed since it was read or saved.
	/// </summary>
	internal abstract class Settings
	{
		const string RootName = "settings";

		bool modified = false;

		protected Settings()
		{
		}

		protected abstract int FileNameIndex { get; }

		protected abstract void Defaults();

		protected abstract bool LoadConfiguration(XmlNode configNode);

		protected abstract void SaveConfiguration(XmlNode configNode);

		internal void SettingsChanged()
		{
			modified = true;
		}

		/// <summary>
		/// A missing or unreadable file keeps the defaults and gives false; the defaults are then
		/// written at the next save.
		/// </summary>
		public bool LoadConfiguration()
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(SettingsFileNames.GetConfigFilePath(FileNameIndex));
			}
			catch (Exception)
			{
				modified = true;
				return false;
			}
			bool result = LoadConfiguration(doc.DocumentElement);
			modified = false;
			return result;
		}

		public void SaveConfiguration()
		{
			SaveConfiguration(false);
		}

		public void SaveConfiguration(bool force)
		{
			if (!modified && !force) return;

			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			SaveConfiguration(doc.AppendChild(doc.CreateElement(RootName)));

			string path = SettingsFileNames.GetConfigFilePath(FileNameIndex);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			doc.Save(path);
			modified = false;
		}

		#region Values

		/// <summary>
		/// The text of the child element, or null when it is missing.
		/// </summary>
		private static string LoadText(XmlNode configNode, string key)
		{
			XmlNode node = configNode.SelectSingleNode(key);
			return node == null ? null : node.InnerText;
		}

		private static void SaveText(XmlNode configNode, string text, string key)
		{
			XmlElement element = configNode.OwnerDocument.CreateElement(key);
			element.InnerText = text;
			configNode.AppendChild(element);
		}

		protected bool LoadBool(XmlNode configNode, ref bool value, string key)
		{
			try
			{
				value = XmlConvert.ToBoolean(LoadText(configNode, key));
				return true;
			}
			catch (Exception) { return false; }
		}

		protected bool LoadInt(XmlNode configNode, ref int value, string key)
		{
			try
			{
				value = XmlConvert.ToInt32(LoadText(configNode, key));
				return true;
			}
			catch (Exception) { return false; }
		}

		protected bool LoadInt(XmlNode configNode, ref ushort value, string key)
		{
			try
			{
				value = XmlConvert.ToUInt16(LoadText(configNode, key));
				return true;
			}
			catch (Exception) { return false; }
		}

		/// <summary>
		/// Takes only a name or number that the enum defines.
		/// </summary>
		protected bool LoadEnum(XmlNode configNode, ref int value, Type enumType, string key)
		{
			try
			{
				object parsed = Enum.Parse(enumType, LoadText(configNode, key), true);
				if (!Enum.IsDefined(enumType, parsed)) return false;
				value = Convert.ToInt32(parsed);
				return true;
			}
			catch (Exception) { return false; }
		}

		protected bool LoadString(XmlNode configNode, ref string value, string key)
		{
			string text = LoadText(configNode, key);
			if (text == null) return false;
			value = text;
			return true;
		}

		protected bool LoadTime(XmlNode configNode, ref TimeSpan value, string key)
		{
			try
			{
				value = XmlConvert.ToTimeSpan(LoadText(configNode, key));
				return true;
			}
			catch (Exception) { return false; }
		}

		protected void SaveBool(XmlNode configNode, bool value, string key)
		{
			SaveText(configNode, XmlConvert.ToString(value), key);
		}

		protected void SaveInt(XmlNode configNode, int value, string key)
		{
			SaveText(configNode, XmlConvert.ToString(value), key);
		}

		protected void SaveEnum(XmlNode configNode, Enum value, string key)
		{
			SaveText(configNode, value.ToString(), key);
		}

		protected void SaveString(XmlNode configNode, string value, string key)
		{
			SaveText(configNode, value, key);
		}

		protected void SaveTime(XmlNode configNode, TimeSpan value, string key)
		{
			SaveText(configNode, XmlConvert.ToString(value), key);
		}

		#endregion // Values
	}
}
