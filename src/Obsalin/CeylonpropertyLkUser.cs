/*
 * Holds a user record as plain objects: CeylonpropertyLkUser wraps one CeylonpropertyLkUserData
 * under data, which carries the user's profile fields. Public property names are lowercase and
 * snake_case, while each value sits in a private camelCase field.
 */
namespace Obsalin
{
    public class CeylonpropertyLkUser
    {
        private CeylonpropertyLkUserData userData;
        /// <summary>
        /// The wrapper holds nothing besides this one nested object, so it is null until assigned.
        /// </summary>
        public CeylonpropertyLkUserData data { get => userData; set => userData = value; }
    }

    public class CeylonpropertyLkUserData
    {

        private string aboutText;
        public string about { get => aboutText; set => aboutText = value; }
        private bool isAnonymous;
        public bool anonymous { get => isAnonymous; set => isAnonymous = value; }
        private bool hasPhone;
        public bool has_phone { get => hasPhone; set => hasPhone = value; }
        private int userId;
        public int id { get => userId; set => userId = value; }
        private CeylonpropertyLkUserImages[] userImages;
        public CeylonpropertyLkUserImages[] images { get => userImages; set => userImages = value; }
        private bool isBanned;
        public bool is_banned { get => isBanned; set => isBanned = value; }
        private bool isBusiness;
        public bool is_business { get => isBusiness; set => isBusiness = value; }
        private bool isPhoneVisible;
        public bool is_phone_visible { get => isPhoneVisible; set => isPhoneVisible = value; }
        private string language;
        public string lang { get => language; set => language = value; }
        private object userLocations;
        /// <summary>
        /// Typed as object, so any value can be stored here without a fixed shape.
        /// </summary>
        public object locations { get => userLocations; set => userLocations = value; }
        private string userName;
        public string name { get => userName; set => userName = value; }
        private bool nameProvided;
        public bool name_provided { get => nameProvided; set => nameProvided = value; }
        private string phoneNumber;
        /// <summary>
        /// Kept as a string, so leading plus signs or zeros stay exactly as given.
        /// </summary>
        public string phone { get => phoneNumber; set => phoneNumber = value; }
        private CeylonpropertyLkShowroomAddress showroomAddress;
        public CeylonpropertyLkShowroomAddress showroom_address { get => showroomAddress; set => showroomAddress = value; }
        private string verificationStatus;
        public string verification_status { get => verificationStatus; set => verificationStatus = value; }
    }

    /// <summary>
    /// With no members, an instance keeps no image data; the images array can only tell how many
    /// entries it holds.
    /// </summary>
    public class CeylonpropertyLkUserImages
    {
    }

    public class CeylonpropertyLkShowroomAddress
    {
    }
}
