namespace Wellelor.Core
{
    /// <summary>
    /// Fixed identifiers of the app that are not translated.
    /// </summary>
    public static class Strings
    {
        public const string AndroidAppID = "com.cyrodor.wellelor";
        public const string AndroidEnterpriseAppID = "com.cyrodor.wellelor.enterprise";
    }
}
