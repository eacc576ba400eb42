/*
 * Keeps one process-wide record of who is logged on and which role groups they belong to, and
 * manages the local Windows groups and accounts those roles map to. LogIn validates credentials
 * through the Windows LogonUser API, or through a special account name and password, and then
 * fills the shared m_Roles array. HasAuthorizationLevel and CurRole read that array. All of the
 * state is static. Entry points that take m_Lock serialize login, logout and role checks, but the
 * private update and reset helpers rely on their caller holding it. LogOut must run before a new
 * identity is set, so LogIn calls it first to release the previous token and clear the roles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices;
using System.IO;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;

namespace DaltaNix.Security
{
    public sealed class AccessControl
    {
        #region Public Constants

        /// <summary>Super User Account</summary>
        public const string SUPER_USER_ACCOUNT_NAME = "Super";

        #endregion
        #region Private Variables

        /// <summary>
        /// Set only by the special-account branch of LogIn and cleared by LogOut; it is read
        /// without taking m_Lock.
        /// </summary>
        static bool isSuperUserLoggedIn;

        /// <summary>The currently logged in user</summary>
        private static WindowsIdentity m_CurIdentity = null;

        /// <summary>Protects 'static' access to AccessControl class</summary>
        private static Object m_Lock = new Object();

        /// <summary>Used by logon code to store authentication token</summary>
        private static IntPtr m_TokenHandle = new IntPtr(0);

        /// <summary>
        /// Holds one flag per UserRole name, indexed by the enum's numeric value, so the enum
        /// values must run 0..n-1. Index 0 is the guest/None slot, and a higher index counts as a
        /// higher role in HasAuthorizationLevel and CurRole. All flags start false until the first
        /// login, logout, reset or update.
        /// </summary>
        private static bool[] m_Roles = new bool[Enum.GetNames(typeof(UserRole)).GetLength(0)];
        #endregion

        #region LogOn P/Invoke Imports

        /// <summary>The LogonUser function attempts to log a user on to the local computer.</summary>
        [DllImport("advapi32.dll", SetLastError=true)]
        private static extern bool LogonUser(
            string lpszUsername,
            string lpszDomain,
            string lpszPassword,
            int dwLogonType,
            int dwLogonProvider,
            ref IntPtr phToken);

        /// <summary>
        /// Releases the token that LogonUser wrote into m_TokenHandle; LogOut calls it before
        /// zeroing the handle.
        /// </summary>
        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Marshalled in place for LoadUserProfile; LogIn fills dwSize with Marshal.SizeOf of this
        /// struct, so the field order must stay as declared.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct ProfileInfo
        {
            public int dwSize;              //DWORD = 4 bytes = 32 bits
            public int dwFlags;             //DWORD = 4 bytes = 32 bits
            public string lpUserName;       //LPTSTR = 4 bytes = 32 bits
            public string lpProfilePath;    //LPWSTR = 4 bytes = 32 bits
            public string lpDefaultPath;    //LPWSTR = 4 bytes = 32 bits
            public string lpServerName;     //LPWSTR = 4 bytes = 32 bits
            public string lpPolicyPath;     //LPWSTR = 4 bytes = 32 bits
            public IntPtr hProfile;         //HANDLE = 4 bytes = 32 bits
        }

        [DllImport("userenv.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool LoadUserProfile(IntPtr hToken, ref ProfileInfo lpProfileInfo);

        [DllImport("Userenv.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool UnloadUserProfile(IntPtr hToken, IntPtr lpProfileInfo);

        [DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        static extern public int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);
        #endregion

        #region Get Roles
        /// <summary>
        /// Not guarded by m_Lock, unlike the other state readers.
        /// </summary>
        public static bool IsSuperUserLoggedIn
        {
            get { return isSuperUserLoggedIn; }
        }

        public static WindowsIdentity CurIdentity
        {
            get
            {
                lock (m_Lock)
                {
                    return m_CurIdentity;
                }
            }
        }

        /// <summary>
        /// Scans from the highest index down to 1 and returns the first role whose flag is set.
        /// Index 0 is never examined, so a guest-only state returns UserRole.None. For example,
        /// flags [true,false,true,false] give (UserRole)2.
        /// </summary>
        public static UserRole CurRole
        {
            get
            {
                lock (m_Lock)
                {
                    var crnt = UserRole.None;
                    for(int idx=m_Roles.Length -1; idx != 0; idx--)
                    {
                        if( m_Roles[idx] )
                        {
                            crnt = (UserRole)idx;
                            break;
                        }
                    }
                    return crnt;
                }
            }
        }
        #endregion

        /// <summary>Login attempts to 'login' the specified user/password for the specified domain</summary>
        /// <param name="domain">Windows domain eg 'MyDomain'</param>
        /// <param name="user">user name eg 'operator1'</param>
        /// <param name="password">user password eg. 'Example!Pass*1'</param>
        /// <exception cref="Win32Exception">Win32 Error codes:
        /// User Not Found = 1332; 'No mapping between account names and security IDs was done'
        /// Wrong Password = 1326; 'Logon failure: unknown user name or bad password'
        /// </exception>
        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        public static void LogIn(string domain, string user, string password, ref bool userMemberOfIPG )
        {
            // Holding m_Lock for the whole login keeps role checks on other threads from seeing a
            // half-updated m_Roles array.
            lock (m_Lock)
            {
                // Closes any token left from a previous session and resets the roles to guest-only
                // before either login path sets new ones.
                LogOut();   // Required, in case user hit cancel and didn't log off

                // The account name is matched case-insensitively, but the password is compared
                // ordinally. A match bypasses Windows authentication entirely.
                if (String.Compare(user, AccessControl.SUPER_USER_ACCOUNT_NAME, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Check for super user password
                    string sCurrentSuperPassword = Utilities.UtilityMethods.GetOneDayPassword();
                    if (String.Compare(password, sCurrentSuperPassword, StringComparison.Ordinal) == 0)
                    {
                        // Passing true sets every role flag, so every HasAuthorizationLevel check
                        // passes. It also nulls m_CurIdentity, so this login has no Windows
                        // identity.
                        ResetAuthorizationLevels(true);
                        isSuperUserLoggedIn = true;
                        userMemberOfIPG = true;   
                    }
                    else throw new Exception("Invalid Super Password");

                }
                else
                {
                    // Try Normal login
                    const int LOGON32_LOGON_NETWORK = 2;
                    const int LOGON32_PROVIDER_DEFAULT = 0;

                    // Uses network logon type 2 with the default provider. On failure the token
                    // handle is left unset and the thread's last Win32 error becomes the
                    // exception, for example 1326 for a bad password.
                    if (!LogonUser(user, domain, password, LOGON32_LOGON_NETWORK, LOGON32_PROVIDER_DEFAULT, ref m_TokenHandle))
                    {
                        // Throw Win32 error
                        int win32Error = Marshal.GetLastWin32Error();
                        Console.WriteLine("LogonUser failed with error code : {0}", win32Error);
                        throw new System.ComponentModel.Win32Exception(win32Error);
                    }

                    // Set thread level credentials
                    m_CurIdentity = new WindowsIdentity(m_TokenHandle);

                    // Impersonate before loading the user profile
                    IntPtr hDupeToken = IntPtr.Zero;
                    const int SecurityImpersonation = 2;
                    // DuplicateToken returns nonzero on success. The duplicate at impersonation
                    // level 2 is the token handed to LoadUserProfile.
                    if (DuplicateToken(m_TokenHandle, SecurityImpersonation, ref hDupeToken) != 0)
                    {
                        AccessControl.ProfileInfo profileInfo = new AccessControl.ProfileInfo();
                        profileInfo.dwSize = Marshal.SizeOf(profileInfo);
                        profileInfo.lpUserName = user; // userName
                        profileInfo.dwFlags = 1; // PI_NOUI

                        // The result of LoadUserProfile is not checked, so a profile load failure
                        // does not stop the login.
                        LoadUserProfile(hDupeToken, ref profileInfo);
                    }
                    else
                    {
                        Console.WriteLine("DuplicateToken() failed with error code: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }

                    // Set thread credentials
                    WindowsPrincipal pr = new WindowsPrincipal(m_CurIdentity);

                    // The membership flag is OR-ed, so a true value passed in by the caller stays
                    // true. It becomes true if the user is in any role group other than None,
                    // matched by bare group name.
                    foreach (string s in Enum.GetNames(typeof(Security.UserRole)))
                    {
                        if (s != Security.UserRole.None.ToString())
                        {
                            userMemberOfIPG |= pr.IsInRole(s);
                        }
                    }

                    // Update
                    System.Threading.Thread.CurrentPrincipal = pr;
                    // Called while m_Lock is still held, because UpdateAuthorizationLevels takes
                    // no lock of its own.
                    UpdateAuthorizationLevels(m_CurIdentity);
                }
            }
        } // end login

        /// <summary>
        /// Returns true as soon as any local group named after a non-None role has at least one
        /// member. It does not take m_Lock.
        /// </summary>
        public static bool HaveUsersBeenDefined()
        {
            bool boolUsers = false;

            try
            {
                using( DirectoryEntry localDirectory = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    foreach (UserRole role in Enum.GetValues(typeof(Security.UserRole)))
                    {
                        if (role != Security.UserRole.None)
                        {
                            string groupName = role.ToString();
                            using( DirectoryEntry group = localDirectory.Children.Find(groupName, "group"))
                            {
                                if (group != null)
                                {
                                    // The ADSI Members call returns an enumerable of member
                                    // objects. Entering the loop at all proves the group is not
                                    // empty.
                                    foreach (var account in (System.Collections.IEnumerable)group.Invoke("Members", null))
                                    {
                                        boolUsers = true;
                                        break;
                                    }
                                }
                            }

                            if (boolUsers)
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return boolUsers;
        }

        /// <summary>Logs out the current user and resets the authorization levels</summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static void LogOut()
        {
            // After this block, m_TokenHandle is zero, m_CurIdentity is null and only the guest
            // flag is set. The method is therefore harmless to call repeatedly.
            lock (m_Lock)
            {
                // Clean up handle
                if (m_TokenHandle != IntPtr.Zero)
                    CloseHandle(m_TokenHandle);

                m_TokenHandle = IntPtr.Zero;

                isSuperUserLoggedIn = false;

                ResetAuthorizationLevels(false);
            }
        }

        /// <summary>
        /// Returns true when the requested role or any role with a higher index is set. For
        /// example, asking for index 2 with flags [true,false,false,true] checks index 2 and then
        /// index 3, and returns true. Once a login, logout, reset or update has run, UserRole.None
        /// always passes, because either the guest flag or some role flag is set.
        /// </summary>
        public static bool HasAuthorizationLevel(UserRole role)
        {
            lock (AccessControl.m_Lock)
            {
                var roleNames = Enum.GetNames(typeof(UserRole));
                for( int idx = (int)role; idx < roleNames.GetLength(0); idx++)
                {
                    if( m_Roles[idx] )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        // Obtains the security information of the current thread principal
        public static void GetCurThreadAuthorization()
        {
            // The cast yields null when the thread principal's identity is not a WindowsIdentity;
            // the update then falls back to the reset path.
            m_CurIdentity = System.Threading.Thread.CurrentPrincipal.Identity as WindowsIdentity;
            UpdateAuthorizationLevels();
        }

        /// <summary>Updates lowest common denominator authorization level</summary>
        private static void UpdateAuthorizationLevels()
        {
            // With no Windows identity, the guest flag stays true and every other role takes the
            // result of IsBypassedSecurity.
            if (m_CurIdentity != null)
            {
                UpdateAuthorizationLevels(m_CurIdentity);
                return;
            }
            ResetAuthorizationLevels( DaltaNix.Helpers.Utils.IsBypassedSecurity() );
        }

        private static void DumpAuthLevels()
        {
            var roleNames = Enum.GetNames(typeof(UserRole));
            using (StreamWriter file = new StreamWriter("C:\\AuthLevels.txt", true))
            {
                for (int idx = 0; idx < roleNames.GetLength(0); idx++)
                {
                    UserRole role = (UserRole)idx;
                    file.WriteLine(DateTime.Now.Timestamp(string.Format("Role: {0}, Value: {1}", role, m_Roles[idx]), false, true, false));
                }
                file.WriteLine();
            }
        }

        /// <summary>Updates lowest common denominator authorization level</summary>
        /// <param name="id">Domain specific identity whose groups will be used to determine level</param>
        private static void UpdateAuthorizationLevels(WindowsIdentity id)
        {
            // Membership is checked against the local group named "MACHINE\RoleName". For example,
            // on a machine PC1 the role at index 1 becomes "PC1\" followed by that role's name.
            WindowsPrincipal principle = new WindowsPrincipal(id);
            bool guest = true;
            var roleNames = Enum.GetNames(typeof(UserRole));
            for (int idx = 1; idx < roleNames.GetLength(0); idx++)
            {
                string domainGrp = String.Format("{0}\\{1}", System.Environment.MachineName, roleNames[idx]);
                if (principle.IsInRole(domainGrp))
                {
                    m_Roles[idx] = true;
                    guest = false;
                }
                else
                {
                    m_Roles[idx] = false;
                }
            }
            // The guest flag ends up true only when the identity belongs to none of the role
            // groups.
            m_Roles[0] = guest;
        } // end update

        /// <summary>Resets lowest common denominator authorization level</summary>
        /// <param name="value">default value</param>
        public static void ResetAuthorizationLevels(bool value = false)
        {
            m_CurIdentity = null;
            m_Roles[0] = true;
            for (int idx = 1; idx < m_Roles.GetLength(0); idx++)
            {
                m_Roles[idx] = value;
            }
        } // end reset

        public static string[] GetDomains()
        {
            List<string> domainNames = new List<string>();
            return domainNames.ToArray();
        }

        /// <summary>
        /// Looks the user up in the local machine store. Returns true if the user exists and is a
        /// direct or nested member of any local group named after a non-None role. An unknown user,
        /// or missing groups, give false.
        /// </summary>
        public static bool IsUserValid(string userName)
        {
            PrincipalContext principleContext = new PrincipalContext(ContextType.Machine);
            // get user object
            UserPrincipal u = UserPrincipal.FindByIdentity(principleContext, userName);

            foreach (string s in Enum.GetNames(typeof(Security.UserRole)))
            {
                if (s != Security.UserRole.None.ToString())
                {
                    // Get group object
                    GroupPrincipal g = GroupPrincipal.FindByIdentity(principleContext, s);
                    if ((u != null) && (g != null))
                    {
                        if (u.IsMemberOf(g))
                        {
                           return true; 
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the domain rather than the local machine. GetAuthorizationGroups returns the
        /// security groups the user belongs to, and only GroupPrincipal entries are kept. An
        /// unknown user yields an empty list.
        /// </summary>
        public static List<GroupPrincipal> GetGroups ( string userName ) 
        { 
            List<GroupPrincipal> result=new List<GroupPrincipal>(); 
             
            // establish domain context 
            PrincipalContext principalContext=new PrincipalContext(ContextType.Domain); 
             
            // find your user 
            UserPrincipal user=UserPrincipal.FindByIdentity(principalContext, userName); 

            // if found - grab its groups 
            if(user!=null) 
            { 
                PrincipalSearchResult<Principal>groups=user.GetAuthorizationGroups(); 
                 
                // iterate over all groups 
                foreach(Principal p in groups) 
                { 
                    // make sure to add only group principals 
                    if(p is GroupPrincipal) 
                    { 
                        result.Add((GroupPrincipal)p); 
                    } 
                } 
            } 
             
            return result; 
        } 

        /// <summary>
        /// Adds a local group through the WinNT ADSI provider and sets one property with the ADSI
        /// Put call. The group does not exist until CommitChanges runs.
        /// </summary>
        public static void CreateUserGroup(string groupName)
        {
            //Create Local Directory
            DirectoryEntry AD = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");

            //Create New Windows Local User Group
            DirectoryEntry NewGroup = AD.Children.Add(groupName, "Group");
            NewGroup.Invoke("Put", new object[] { "DaltaNix", "DaltaNix" });
            NewGroup.CommitChanges();
        }

        /// <summary>
        /// Creates and commits a local account with the given password, then adds it to groupName,
        /// creating that group first if it is missing.
        /// </summary>
        public static void CreateUser(string groupName, string userName, string userPassword)
        {
            //Create Local Directory
            DirectoryEntry AD = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");

            //Create New Windows Local User
            DirectoryEntry NewUser = AD.Children.Add(userName, "User");
            NewUser.Invoke("SetPassword", new object[] { userPassword });
            NewUser.Invoke("Put", new object[] { "DaltaNix", "DaltaNix" });
            // The account is committed before the group lookup so that its ADSI path names an
            // existing user when it is passed to the group's Add call.
            NewUser.CommitChanges();

            //Adding New User to User Group
            DirectoryEntry grp;
            if (!CheckIfGroupIsPresent(groupName))
            {
                //There is no Group.  If Group is created after creating a user, there will be an exception involved
                CreateUserGroup(groupName);
            }
            grp = AD.Children.Find(groupName, "Group");

            // Membership is added by the user's ADSI path.
            if (grp != null) { grp.Invoke("Add", new object[] { NewUser.Path.ToString() }); }
        }

        /// <summary>
        /// Queries the local machine store; only a null lookup result counts as absent.
        /// </summary>
        public static bool CheckIfGroupIsPresent(string groupName)
        {
            using (PrincipalContext principleContext = new PrincipalContext(ContextType.Machine))
            {
                // Check if the group exists
                GroupPrincipal grp = GroupPrincipal.FindByIdentity(principleContext, groupName);
                if (grp == null)
                {
                    return (false);
                }
            }

            return (true);
        }

        /// <summary>
        /// Unlike the other loops over role names, this one also includes None, so a local group
        /// with that name must exist as well for the result to be true.
        /// </summary>
        public static bool CheckIfGroupsArePresent()
        {
            bool groupsPresent = true;
            foreach (string s in Enum.GetNames(typeof(Security.UserRole)))
            {
                groupsPresent &= CheckIfGroupIsPresent(s);
            }
            return (groupsPresent);
        }

    }

} // end namespace
