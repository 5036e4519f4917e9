/*
 * Answers installation questions through Windows Installer for this product's help components and
 * its Polish language feature. Both queries use the product GUID. The feature state is queried
 * once and then cached.
 */
using System;

using Cedar.Guid;
using Cedar.Win32;
using Cedar.Win32Plus.ApiCallExt;


namespace MapleXp
{
	internal class InstallerSystem
	{
		//
		// Product guid
		//

		static readonly System.Guid productGuid = BxGuids.GetMapleXpGuid();

		//
		// Component guids
		//

		static readonly System.Guid helpsPlGuid = BxGuids.GetMapleXpHelpsGuidPl();
		static readonly System.Guid helpsEnGuid = BxGuids.GetMapleXpHelpsGuidEn();

		//
		// Feature names
		//

		static readonly string polishLocaleFeature = "MapleXpPoland";

		//
		// Implementation.
		//

		bool isPolishSupportInstalled = false;
		bool isPolishSupportChecked = false;

        internal InstallerSystem()
        {
        }

		internal InstallState GetHelpPath(CfgAppLanguage language, out string helpPath)
		{
			// English selects the English help component. Every other language falls back to the
			// Polish component. The installer's state is returned unchanged.
			return Msi.GetComponentPath(productGuid, language == CfgAppLanguage.English ? helpsEnGuid : helpsPlGuid, out helpPath);
		}

		internal bool IsPolishSupportInstalled()
		{
			if (!isPolishSupportChecked)
			{
				// Only a locally installed state counts as installed. The cached result is not
				// refreshed for the lifetime of this object.
				isPolishSupportInstalled = Msi.QueryFeatureState(productGuid, polishLocaleFeature) == InstallState.Local;
				isPolishSupportChecked = true;
			}
			return isPolishSupportInstalled;
		}
	}
}
