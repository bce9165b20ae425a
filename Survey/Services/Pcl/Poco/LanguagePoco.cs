/*
 * Holds the chosen program language as one LanguageList value.
 */
namespace Services.Pcl.Poco
{
    public class LanguagePoco
    {
        public LanguageList Language { get; set; }
    }
}
