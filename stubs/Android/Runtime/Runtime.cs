// Stand-in for Xamarin.Android's runtime glue: the attributes that the app and its generated Resource classes use.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>Names the generated Resource class of the application, whose resources the stand-in reads.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>A library's resource ids keep the values they were built with: there is nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
