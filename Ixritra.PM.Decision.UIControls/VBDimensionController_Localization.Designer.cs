namespace Ixritra.PM.Decision.UIControls
{
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// strongly typed access to the localized strings of the control
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class VBDimensionController_Localization
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal VBDimensionController_Localization()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager manager = new ResourceManager("Ixritra.PM.Decision.UIControls.VBDimensionController_Localization", typeof(VBDimensionController_Localization).Assembly);
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string dimensionColumnName
		{
			get { return ResourceManager.GetString("dimensionColumnName", resourceCulture); }
		}

		internal static string EmptySelectedMemberMessage
		{
			get { return ResourceManager.GetString("EmptySelectedMemberMessage", resourceCulture); }
		}

		internal static string ErrorApplySelectedMembers
		{
			get { return ResourceManager.GetString("ErrorApplySelectedMembers", resourceCulture); }
		}

		internal static string ErrorGettingMembersFromService
		{
			get { return ResourceManager.GetString("ErrorGettingMembersFromService", resourceCulture); }
		}

		internal static string ErrorLoadingMemberSelect
		{
			get { return ResourceManager.GetString("ErrorLoadingMemberSelect", resourceCulture); }
		}

		internal static string ErrorSelectableMembersTable
		{
			get { return ResourceManager.GetString("ErrorSelectableMembersTable", resourceCulture); }
		}

		internal static string ErrorSelectedMembersTable
		{
			get { return ResourceManager.GetString("ErrorSelectedMembersTable", resourceCulture); }
		}

		internal static string memberColumnName
		{
			get { return ResourceManager.GetString("memberColumnName", resourceCulture); }
		}

		internal static string MemberSelection
		{
			get { return ResourceManager.GetString("MemberSelection", resourceCulture); }
		}

		internal static string menuDontUse
		{
			get { return ResourceManager.GetString("menuDontUse", resourceCulture); }
		}

		internal static string menuUse
		{
			get { return ResourceManager.GetString("menuUse", resourceCulture); }
		}

		internal static string msgReload
		{
			get { return ResourceManager.GetString("msgReload", resourceCulture); }
		}

		internal static string msgReloadCommunication
		{
			get { return ResourceManager.GetString("msgReloadCommunication", resourceCulture); }
		}
	}
}
