/*
 * A data model of user profiles, the current profile version and MaxAllowedNbr; the profile list
 * starts empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ProfileCollection : DataModel
    {
        public ProfileVersion CurrentProfileVersion { get; set; }

        public int MaxAllowedNbr { get; set; }

        public IList<UserProfile> Profiles { get; } = new List<UserProfile>();
    }
}
