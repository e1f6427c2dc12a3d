namespace Communication.Wellelor.Model
{
    /// <summary>
    /// Names one version of a profile; the server rejects changes made against an old version.
    /// </summary>
    public class ProfileVersion : DataModel
    {
        public string ProfileId { get; set; }

        public string VersionId { get; set; }
    }
}
