#pragma warning disable 1591

namespace CsdManagementWrapper
{
	/// <summary>
	///  Fake Resource to make the Designer work even if GenerateResource didn't run yet.
	///  This file will be regenerated from GenerateResource task during the build.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute()
			{
			}
		}

		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public static int Icon = 2130837504;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
	}
}

#pragma warning restore 1591
