/*
 * Sits between the forms and LoginUserDataAccess for login users. It validates input, shows
 * localized warning boxes, and forwards saves, updates, deletes and lookups to one data-access
 * object shared by the whole class. Rights checks come in three forms: one right, any of a list,
 * or all of a list, and each form refuses an inactive user first. Save and Update set the
 * _IsNewUser instance flag just before the shared validation, which reads it to decide whether a
 * duplicate user name counts as an error. InitializeLoginUser creates the database objects and
 * then the built-in system user, and VersionUpdate renames stored soft ids for one schema version.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace UltraWave_Suite.Login
{
    public class LoginUserManager
    {
        /// <summary>
        /// Static, so every LoginUserManager instance and every static method here share one
        /// data-access object.
        /// </summary>
        static LoginUserDataAccess _daLoginUser = new LoginUserDataAccess();
        /// <summary>
        /// Save sets it to true and Update sets it to false immediately before
        /// ValidateUserInformation reads it, so the duplicate-name check runs only for new users.
        /// </summary>
        private bool _IsNewUser = true;

        /// <summary>
        /// These two fields are the account name and password that CreateSystemUser saves. They are
        /// public static, so other code can read them or reassign them before that call.
        /// </summary>
        public static string System_UserName = "garralia";
        public static string System_UserPwd = "garralia";
        /// <summary>
        /// Every keyed message and caption below comes from this resource set, looked up in
        /// BLShared.CurrentUICulture.
        /// </summary>
        static ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Login.LoginStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// A static initializer, so it is read once when the class is first used, in the UI culture
        /// current at that moment. A later culture change does not update it.
        /// </summary>
        public static string System_UserDisplayName = _ResManager.GetString("txtSystemUserDisplayName", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);


        #region Uses alternative databasetype
        /// <summary>
        /// Calls CreateDatabaseObjects, then saves the system user through the normal Save path, so
        /// that save must pass ValidateUserInformation, including the duplicate-name check. If the
        /// system user already exists, that check shows a warning and CreateSystemUser returns
        /// false. This method ignores that result and still returns true. An exception from either
        /// step is rethrown to the caller.
        /// </summary>
        public bool InitializeLoginUser()
        {
            try
            {
                _daLoginUser.CreateDatabaseObjects();
                CreateSystemUser();

                return true;
            }
            catch (Exception SQLe)
            {
                throw SQLe;
            }
        }
        #endregion

        /// <summary>
        /// Saves the system account as active, admin and writer, and not as remote team.
        /// SaveLoginUser grants read rights itself. Returns false without saving when validation
        /// fails, for example when the name already exists.
        /// </summary>
        public bool CreateSystemUser()
        {
            return SaveLoginUser(LoginUserManager.System_UserDisplayName
                            , LoginUserManager.System_UserName
                            , LoginUserManager.System_UserPwd
                            , true
                            , true
                            , true, false);
        }

        /// <summary>
        /// The AllowToProceed methods map each value to a LoginUser flag: Read to HasReadRights,
        /// Write to HasWriteRights, Admin to IsAdmin, RemoteTeam to IsRemoteTeam.
        /// </summary>
        public enum UserRights { Read, Write, Admin, RemoteTeam };

        /// <summary>
        /// Checks a single right. An inactive user always gets a warning and false, whatever notify
        /// says. For an active user the matching flag decides, and notify only controls whether the
        /// missing-right warning appears. Example: an active user without write rights asking for
        /// Write with notify false gets false and sees no message box.
        /// </summary>
        public static bool AllowToProceed(LoginUser CurrentUser, UserRights RequiredRight, bool notify = true)
        {
            bool res = true;

            if (CurrentUser.IsActive == false)
            {
                MessageBox.Show(_ResManager.GetString("String9", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String10", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                res = false;
            }


            if (res)
            {
                if (RequiredRight == UserRights.Read && !CurrentUser.HasReadRights)
                {
                    res = false;
                }

                if (RequiredRight == UserRights.Write && !CurrentUser.HasWriteRights)
                {
                    res = false;
                }

                if (RequiredRight == UserRights.Admin && !CurrentUser.IsAdmin)
                {
                    res = false;
                }

                if (!res & notify)
                {
                    MessageBox.Show(_ResManager.GetString("String11", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String12", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return res;
        }
        /// <summary>
        /// Succeeds on the first listed right the user holds and returns at once, so later entries
        /// are never examined. An empty array, or a list with no match, shows the missing-right
        /// warning and returns false.
        /// </summary>
        public static bool AllowToProceedOr(LoginUser CurrentUser, UserRights[] RequiredRights)
        {
            if (CurrentUser.IsActive == false)
            {
                MessageBox.Show(_ResManager.GetString("String9", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                             _ResManager.GetString("String10", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            foreach (UserRights requiredRight in RequiredRights)
            {
                if (requiredRight == UserRights.Read && CurrentUser.HasReadRights)
                {
                    return true;
                }

                if (requiredRight == UserRights.Write && CurrentUser.HasWriteRights)
                {
                    return true;
                }

                if (requiredRight == UserRights.Admin && CurrentUser.IsAdmin)
                {
                    return true;
            }

                if (requiredRight == UserRights.RemoteTeam && CurrentUser.IsRemoteTeam) 
                {
                    return true;
                }
            }
            MessageBox.Show(_ResManager.GetString("String11", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                            _ResManager.GetString("String12", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        /// <summary>
        /// Counts how many listed rights the user holds and succeeds only when the count reaches
        /// the array length. An empty array passes, because the length test skips the warning.
        /// Duplicate entries each count: {Read, Read} for a reader gives 2 of 2. Example: {Read,
        /// Admin} for a reader who is not an admin gives 1, which is less than 2, so the user sees
        /// a warning and gets false.
        /// </summary>
        public static bool AllowToProceedAnd(LoginUser CurrentUser, UserRights[] RequiredRights)
        {

            int res = 0;

            if (CurrentUser.IsActive == false)
            {
                MessageBox.Show(_ResManager.GetString("String9", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
             _ResManager.GetString("String10", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            foreach (UserRights requiredRight in RequiredRights)
            {
                // The else-if chain adds at most 1 per entry, so res can never exceed
                // RequiredRights.Length.
                if (requiredRight == UserRights.Read && CurrentUser.HasReadRights)
                {
                    res += 1;
                }

                else if (requiredRight == UserRights.Write && CurrentUser.HasWriteRights)
                {
                    res += 1;
                }

                else if (requiredRight == UserRights.Admin && CurrentUser.IsAdmin)
                {
                    res += 1;
                }

                else if (requiredRight == UserRights.RemoteTeam && CurrentUser.IsRemoteTeam) 
                {
                    res += 1;
                }
            }

            if ((res < RequiredRights.Length) && (RequiredRights.Length != 0))
            {
                MessageBox.Show(_ResManager.GetString("String11", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                            _ResManager.GetString("String12", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when no user has that id. UserID is compared as a nullable int, so a user
        /// whose id is null never matches.
        /// </summary>
        public static LoginUser FindLoginUser(List<LoginUser> UserList, int UserID)
        {
            return UserList.Find((LoginUser _lUser) => _lUser.UserID == UserID);
        }

        /// <summary>
        /// Rejects a name or password containing any character from SpamFree's list before the
        /// database is touched, and shows a warning. Otherwise the result is whatever
        /// LoginUserExists returns for the pair. A null name or password throws
        /// NullReferenceException inside SpamFree.
        /// </summary>
        public static bool ValidateLoginInformation(string UserName, string Password)
        {
            if (SpamFree(UserName, Password))
            {
                return _daLoginUser.LoginUserExists(UserName, Password);
            }

            MessageBox.Show(_ResManager.GetString("String13", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                            _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        /// <summary>
        /// Forwards straight to the data layer without the SpamFree character check.
        /// </summary>
        public static LoginUser RetrieveLoginUser(string UserName, string Password)
        {
            return _daLoginUser.RetrieveLoginUser(UserName, Password);
        }
        /// <summary>
        /// Returns false if either string contains any listed character. Letters, digits, spaces,
        /// underscores, hyphens, equals signs, double quotes and semicolons are not in the list and
        /// pass. Example: "jo.smith" fails on the dot, while "jo_smith" passes.
        /// </summary>
        private static bool SpamFree(string UserName, string Password)
        {
            char[] _BadThings = new char[] { '!', '@', '#', '$', '%', '^', '&', '*', '+', ':', '|', '?', '<', '>', (char)39, '(', ')', '[', ']',
                                               '{', '}', '~', '`', ',', '/', (char)92, '.' };

            if (UserName.IndexOfAny(_BadThings) >= 0 || Password.IndexOfAny(_BadThings) >= 0)
                return false;

            return true;
        }

        #region validation
        /// <summary>
        /// Checks display name, user name, password and allowed characters in that order and shows
        /// only the first failing message. Empty means string.Empty, so a null value passes the
        /// emptiness tests and reaches SpamFree. The duplicate-name lookup runs only when all of
        /// those passed.
        /// </summary>
        private bool ValidateUserInformation(LoginUser CurrentUser)
        {
            bool _Valid = true;

            if (CurrentUser.UserDisplayName == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String15", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Valid = false;
            }
            else if (CurrentUser.UserName == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String16", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Valid = false;
            }
            else if (CurrentUser.Password == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String17", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Valid = false;
            }
            else if (!SpamFree(CurrentUser.UserName, CurrentUser.Password))
            {
                MessageBox.Show(_ResManager.GetString("String18", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Valid = false;
            }

            // Only new users are checked. During an update the user's own unchanged name already
            // exists and would otherwise be rejected.
            if (_IsNewUser && _Valid && _daLoginUser.UserNameExists(CurrentUser.UserName))
            {
                MessageBox.Show(_ResManager.GetString("String19", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Valid = false;
            }

            return _Valid;
        }
        public bool UserNameExists(string UserName)
        {
            return _daLoginUser.UserNameExists(UserName);
        }
        /// <summary>
        /// Looks the user up by name and password, not by UserID.
        /// </summary>
        public bool LoginUserExists(LoginUser CurrentUser)
        {
            return _daLoginUser.LoginUserExists(CurrentUser.UserName, CurrentUser.Password);
        }
        #endregion

        #region Save and Update
        /// <summary>
        /// Marks the operation as new before validating, so the duplicate-name check applies.
        /// Returns false after a warning when validation fails, or false with no message when the
        /// data layer's save returns false.
        /// </summary>
        private bool Save(LoginUser CurrentUser)
        {
            _IsNewUser = true;

            if (ValidateUserInformation(CurrentUser))
            {
                if (_daLoginUser.SaveLoginUser(CurrentUser))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// Marks the operation as an update, so validation skips the duplicate-name check. Failure
        /// handling matches Save.
        /// </summary>
        private bool Update(LoginUser CurrentUser)
        {
            _IsNewUser = false;

            if (ValidateUserInformation(CurrentUser))
            {
                if (_daLoginUser.UpdateLoginUser(CurrentUser))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Public non strongly typed Save and Update
        /// <summary>
        /// An empty original or an empty re-entered password each shows its own warning and returns
        /// false at once. A mismatch warns and returns false through _Verified. string.Equals is
        /// ordinal and case-sensitive, so "Abc" and "abc" do not match. A null original password
        /// gets past the empty test and throws at Equals.
        /// </summary>
        public bool VerifyConfirmedPassword(string OriginalPassword, string ReEnteredPassword)
        {
            bool _Verified = true;

            if (OriginalPassword == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String17", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                             _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (ReEnteredPassword == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String20", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!OriginalPassword.Equals(ReEnteredPassword))
            {
                MessageBox.Show(_ResManager.GetString("String21", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Verified = false;
            }
            return _Verified;
        }
        /// <summary>
        /// Builds a new LoginUser from the arguments and saves it. Read rights are always granted
        /// whatever the caller passes, and UserID is not set here.
        /// </summary>
        public bool SaveLoginUser(string DisplayName, string UserName, string Password, bool IsActive, bool IsAdmin, bool IsWrite, bool IsRemoteTeam)
        {
            LoginUser _lUser = new LoginUser();
            _lUser.UserDisplayName = DisplayName;
            _lUser.UserName = UserName;
            _lUser.Password = Password;
            _lUser.IsActive = IsActive;
            _lUser.IsAdmin = IsAdmin;
            _lUser.HasReadRights = true;
            _lUser.HasWriteRights = IsWrite;
            _lUser.IsRemoteTeam = IsRemoteTeam;

            return Save(_lUser);
        }
        public bool SaveLoginUser(LoginUser CurrentUser)
        {
            return Save(CurrentUser);
        }
        /// <summary>
        /// Like the save overload, but it copies UserID onto the new object and goes through
        /// Update, so the duplicate-name check is skipped. Read rights are forced to true here as
        /// well.
        /// </summary>
        public bool UpdateLoginUser(int? UserID, string DisplayName, string UserName, string Password, bool IsActive, bool IsAdmin, bool IsWrite, bool IsRemoteTeam)
        {
            LoginUser _lUser = new LoginUser();
            _lUser.UserID = UserID;
            _lUser.UserDisplayName = DisplayName;
            _lUser.UserName = UserName;
            _lUser.Password = Password;
            _lUser.IsActive = IsActive;
            _lUser.IsAdmin = IsAdmin;
            _lUser.HasReadRights = true;
            _lUser.HasWriteRights = IsWrite;
            _lUser.IsRemoteTeam = IsRemoteTeam;

            return Update(_lUser);
        }
        public bool UpdateLoginUser(LoginUser CurrentUser)
        {
            return Update(CurrentUser);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Refuses, with a warning, to delete the account held in BLShared.CurrentUser. Otherwise
        /// it asks for a Yes/No confirmation and deletes only on Yes. A successful delete shows a
        /// confirmation message, while a failed delete returns false without one.
        /// </summary>
        public bool DeleteUser(int UserID)
        {
            if (UltraWave_Suite.Base_Classes.BLShared.CurrentUser.UserID != UserID)
            {
                // The resource text stores line breaks as a backslash followed by n. Replace turns
                // them into real newlines for the dialog.
                if (MessageBox.Show(_ResManager.GetString("String22", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                    _ResManager.GetString("String23", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (_daLoginUser.DeleteLoginUser(UserID))
                    {
                        MessageBox.Show(_ResManager.GetString("String24", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                        _ResManager.GetString("String25", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                MessageBox.Show(_ResManager.GetString("String26", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                _ResManager.GetString("String27", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }

        #endregion

        #region Retrieve
        public LoginUser RetrieveLoginUser(int UserID)
        {
            return _daLoginUser.RetrieveLoginUser(UserID);
        }
        /// <summary>
        /// By default the system user is left out of the list.
        /// </summary>
        public List<LoginUser> RetrieveAllLoginUsers()
        {
            return RetrieveAllLoginUsers(false);
        }
        public List<LoginUser> RetrieveAllLoginUsers(bool WithSystemUser)
        {
            return _daLoginUser.RetrieveAllLoginUsers(WithSystemUser);
        }
        #endregion

        #region UserOwnedSoftIDs

        /// <summary>
        /// The shared UserOwnedSoftIDs call takes false for the basic list and true for the
        /// extended list.
        /// </summary>
        public List<string> UserOwnedBasicSensorSoftIDs(int UserID)
        {
            return _daLoginUser.UserOwnedSoftIDs(UserID, false);
        }
        public List<string> UserOwnedExtendedSensorSoftIDs(int UserID)
        {
            return _daLoginUser.UserOwnedSoftIDs(UserID, true);
        }
        public bool SaveUserOwnedSoftIDs(int UserID, List<string> BasicSoftIds, List<string> ExtSoftIds)
        {
            return _daLoginUser.SaveUserOwnedSoftIDs(UserID, BasicSoftIds, ExtSoftIds);
        }
        public bool IsUserOwnedSoftIDsExists(int UserID)
        {
            return _daLoginUser.IsUserOwnedSoftIDsExists(UserID);
        }
        
        // takes soft id string to change and the new soft id string
        // goes through all users setting to the new soft id
        public void UpdateSoftIdOfUserOwnedSoftIds(string softIdToChange, string newSoftId)
        {
            // retrieve a list of all users
            List<LoginUser> allUsers = RetrieveAllLoginUsers(true);
            // The list includes the system user, because RetrieveAllLoginUsers was called with
            // true. UserID.Value throws InvalidOperationException for any user whose id is null.
            for (int i = 0; i < allUsers.Count; i++)
            {
                // Tracks whether either list changed, so users with no matching entry are never
                // written back.
                bool modified = false;
                List<string> basicSoftIds = UserOwnedBasicSensorSoftIDs(allUsers[i].UserID.Value);
                // Every occurrence of the old id is replaced, not just the first.
                for (int b = 0; b < basicSoftIds.Count; b++)
                {
                    if (basicSoftIds[b] == softIdToChange)
                    { basicSoftIds[b] = newSoftId; modified = true; }
                }
                List<string> extendSoftIds = UserOwnedExtendedSensorSoftIDs(allUsers[i].UserID.Value);
                for (int b = 0; b < extendSoftIds.Count; b++)
                {
                    if (extendSoftIds[b] == softIdToChange)
                    { extendSoftIds[b] = newSoftId; modified = true; }
                }
                // Both lists are saved together, even when only one changed, because
                // SaveUserOwnedSoftIDs takes both.
                if (modified)
                    SaveUserOwnedSoftIDs(allUsers[i].UserID.Value, basicSoftIds, extendSoftIds);
            }
        }
        /// <summary>
        /// Uses its own LoginUserDataAccess rather than the shared one. Any failure becomes a
        /// GARRALIAException that carries only the message text, together with this class and
        /// method names.
        /// </summary>
        public static List<Database.TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                LoginUserDataAccess DA = new LoginUserDataAccess();
                return DA.GetAllMandatoryConstraints();
            }
            catch (System.Exception e)
            {
                throw new GARRALIAException(e.Message, "LoginUserManager"
                                                , "public static GetAllMandatoryConstraints()");
            }


        }
        #endregion
        /// <summary>
        /// When the given version equals that one enum value, renames two soft ids in every user's
        /// basic and extended lists. Any other version does nothing.
        /// </summary>
        public void VersionUpdate(UltraWave_Suite.Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            if (CurrentVersion == UltraWave_Suite.Base_Classes.BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17)
            {
                // Each call walks all users, so the two renames take two full passes. Their order
                // does not matter, because neither new id is the old id of the other call.
                UpdateSoftIdOfUserOwnedSoftIds("0x0D01", "0x0E01");
                UpdateSoftIdOfUserOwnedSoftIds("0x0D02", "0x0E02");
            }
        }
    }
}
