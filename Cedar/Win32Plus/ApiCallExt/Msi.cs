using System.Runtime.InteropServices;
using System.Text;

using Cedar.Win32;

namespace Cedar.Win32Plus.ApiCallExt
{
	/// <summary>
	/// Windows Installer (msi.dll) queries.
	/// </summary>
	public sealed class Msi
	{
		private Msi() {/*With no instances*/}

		[DllImport("msi.dll", EntryPoint = "MsiGetComponentPathW", CharSet = CharSet.Unicode)]
		static extern InstallState MsiGetComponentPathW(string product, string component, StringBuilder path, ref int pathLength);

		[DllImport("msi.dll", EntryPoint = "MsiQueryFeatureStateW", CharSet = CharSet.Unicode)]
		static extern InstallState MsiQueryFeatureStateW(string product, string feature);

		/// <summary>
		/// State and path of an installed component of a product.
		/// </summary>
		public static InstallState GetComponentPath(System.Guid product, System.Guid component, out string path)
		{
			StringBuilder buffer = new StringBuilder(1024);
			int length = buffer.Capacity;
			InstallState state = MsiGetComponentPathW(ToMsiString(product), ToMsiString(component), buffer, ref length);
			path = buffer.ToString();
			return state;
		}

		/// <summary>
		/// Install state of a feature of a product.
		/// </summary>
		public static InstallState QueryFeatureState(System.Guid product, string feature)
		{
			return MsiQueryFeatureStateW(ToMsiString(product), feature);
		}

		/// <summary>
		/// Windows Installer writes GUIDs upper-case in braces.
		/// </summary>
		private static string ToMsiString(System.Guid guid)
		{
			return guid.ToString("B").ToUpper();
		}
	}
}
