/*
 * Holds one user's identity, credentials and permission flags as plain read/write properties, with
 * no validation or logic linking them.
 */
namespace UltraWave_Suite.Login
{
    public class LoginUser
    {
        /// <summary>
        /// Nullable so that a user with no ID assigned reads as null rather than zero.
        /// </summary>
        private int? _UserID = null;
        private string _UserDisplayName = string.Empty;
        private string _UserName = string.Empty;
        /// <summary>
        /// Keeps whatever string is assigned; the class does not transform or check it.
        /// </summary>
        private string _Password = string.Empty;
        /// <summary>
        /// All flags start false, so a new instance has no status or rights until they are set.
        /// </summary>
        private bool _IsSystem = false;
        private bool _IsActive = false;
        private bool _IsAdmin = false;
        private bool _HasReadRights = false;
        private bool _HasWriteRights = false;
        private bool _IsRemoteTeam = false;

        public int? UserID { get { return _UserID; } set { _UserID = value; } }

        public string UserDisplayName { get { return _UserDisplayName; } set { _UserDisplayName = value; } }

        public string UserName { get { return _UserName; } set { _UserName = value; } }

        public string Password { get { return _Password; } set { _Password = value; } }

        public bool IsSystem { get { return _IsSystem; } set { _IsSystem = value; } }
        public bool IsActive { get { return _IsActive; } set { _IsActive = value; } }
        public bool IsAdmin { get { return _IsAdmin; } set { _IsAdmin = value; } }
        public bool HasReadRights { get { return _HasReadRights; } set { _HasReadRights = value; } }
        public bool HasWriteRights { get { return _HasWriteRights; } set { _HasWriteRights = value; } }
        public bool IsRemoteTeam { get { return _IsRemoteTeam; } set { _IsRemoteTeam = value; } }

    }
}
