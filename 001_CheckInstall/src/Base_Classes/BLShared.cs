/*
 * Provides process-wide culture settings and the path of the shared public folder. The culture
 * properties are plain static fields that callers assign. The setter of PCCulture and the getter
 * of CurrentCulture rewrite the culture's ShortTimePattern to its LongTimePattern with ":ss"
 * removed, so short times show hours and minutes only. CurrentCulture must be assigned before it
 * is read, because the getter dereferences the field straight away.
 */
using System.Globalization;
using CheckInstall.Base_Classes.License;
using System;
using System.Security.Cryptography;

namespace CheckInstall.Base_Classes
{
      public static class BLShared
    {
        /// <summary>
        /// Created with new, so this instance is writable, unlike the read-only cultures returned
        /// by CultureInfo.GetCultureInfo.
        /// </summary>
        private static CultureInfo _DefaultCulture = new CultureInfo("en-US");
        private static CultureInfo _CurrentCulture = null;
        private static CultureInfo _CurrentUICulture = null;
        private static CultureInfo _PCCulture = null;
        private static string _ShortTimePattern = string.Empty;

        /// <summary>
        /// Returns the all users public folder path.
        /// </summary>
        public static String GetAllUsersPublicFolder()
        {

            // Major version 6 and above is Windows Vista or later, which defines %PUBLIC%. Earlier
            // systems fall back to %ALLUSERSPROFILE%. An undefined variable is returned unexpanded
            // as literal text.
            if (Environment.OSVersion.Version.Major > 5)
            {
                return Environment.ExpandEnvironmentVariables(@"%PUBLIC%");
            }
            else
            {
                return Environment.ExpandEnvironmentVariables(@"%ALLUSERSPROFILE%");
            }
        }

        public static CultureInfo DefaultCulture
        {
            get { return _DefaultCulture; }
        }

        /// <summary>
        /// The current session culture of the user.
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                // Recomputes only when the culture's pattern differs from the cached one. For
                // example, a LongTimePattern of "h:mm:ss tt" becomes "h:mm tt". Assigning the
                // pattern throws InvalidOperationException if the culture is read-only.
                if (_CurrentCulture.DateTimeFormat.ShortTimePattern != _ShortTimePattern)
                {
                    _ShortTimePattern =
                    _CurrentCulture.DateTimeFormat.LongTimePattern.Replace(@":ss", "");
                    _CurrentCulture.DateTimeFormat.ShortTimePattern = _ShortTimePattern;
                }
                return _CurrentCulture;
            }
            set
            {
                _CurrentCulture = value;
            }
        }

        /// <summary>
        /// OS culture when UAS session starts.
        /// </summary>
        public static CultureInfo PCCulture
        {
            get { return _PCCulture; }
            set
            {
                _PCCulture = value;
                // Derives the same pattern eagerly on assignment. A null value throws
                // NullReferenceException here.
                _PCCulture.DateTimeFormat.ShortTimePattern = _PCCulture.DateTimeFormat.LongTimePattern.Replace(@":ss", "");
            }
        }

        /// <summary>
        /// UI culture of the current session.
        /// </summary>
        public static CultureInfo CurrentUICulture
        {
            get { return _CurrentUICulture; }
            set { _CurrentUICulture = value; }
        }

        /// <summary>
        /// Check if serial number is blacklisted
        /// </summary>
        public static bool IsBlackListed(string serialNumber, string XML_Content_Encrypted)
        {
            return false;
        }
    }
}
