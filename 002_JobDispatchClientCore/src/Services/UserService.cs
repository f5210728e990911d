/*
 * Manages local user records keyed by email or id. It covers create-if-missing, reads, password
 * and profile updates, the initial-synchronization flag, a permission check, and clearing or
 * deleting a user's stored data. Every database access goes through UseDatabase. Updates read the
 * User, change fields and write the whole record back inside one action. Permissions are kept as
 * comma-joined integers written by UpdateUserProfile and parsed by HasPermission.
 */
using System;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;
using Rms.Models.Enums;

namespace JobDispatch.Client.Core.Services
{
    public class UserService : BaseDatabaseService, IUserService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor

        public UserService()
            : base(_log)
        {

        }

        #endregion

        /// <summary>
        /// Returns the existing user unchanged when the email is found, and the password argument
        /// is then ignored. Otherwise it inserts a new User and returns it, or returns null when
        /// the insert does not report exactly one row.
        /// </summary>
        public User CreateUserIfNotExist(string email, string password)
        {
            User user = null ;
            UseDatabase(() =>
            {
                user = JobDispatchDatabase.GetUser(email);
            });

            if (user == null)
            {
                _log.InfoFormat("Creating a new user with Email:'{0}' in database.", email);
                user = new User(email, password);

                long count = 0;
                UseDatabase(() =>
                {
                    count = JobDispatchDatabase.InsertUser(user);
                });

                if (count != 1)
                {
                    _log.WarnFormat("Failed storing new User with Email='{0}' to database.", email);
                    return null;
                }
            }
            else
            {
                _log.InfoFormat("User with Email:'{0}' already exist in database.", email);
            }

            return user;
        }

        public User GetUser(string email)
        {
            _log.InfoFormat("Reading user with Email:'{0}' from database.", email);
            User user = null;
            UseDatabase(() =>
            {
                user = JobDispatchDatabase.GetUser(email);
            });

            return user;
        }

        public User GetUser(long userId)
        {
            _log.InfoFormat("Reading user with Id:'{0}' from database.", userId);
            User user = null;
            UseDatabase(() =>
            {
                user = JobDispatchDatabase.GetUser(userId);
            });

            return user;
        }

        public long GetUserId(string email)
        {
            User user = GetUser(email);
            // -1 stands for "no user with this email", so callers must check for it before using
            // the id.
            return user != null ? user.Id : -1;
        }

        public void UpdatedPassword(string email, string password)
        {
            _log.InfoFormat("Updating password for user with Email:'{0}' in database.", email);
            UseDatabase(() =>
            {
                // Reads the current record by email, changes only Password, and writes the full
                // record back.
                User user = JobDispatchDatabase.GetUser(email);
                user.Password = password;

                JobDispatchDatabase.UpdateUser(user);
            });
        }

        public void SetInitSynchronization(long userId, bool value)
        {
            _log.InfoFormat("Set SetInitSynchronization flag to: {0} for User with Id:'{1}' from database.", value, userId);
            UseDatabase(() =>
            {
                User user = JobDispatchDatabase.GetUser(userId);
                if (user == null)
                {
                    _log.WarnFormat("User with Id:'{0}' doesn't exist in database. New SetInitSynchronization rejected.", userId);
                    // This return leaves only the lambda. No update is written for an unknown id.
                    return;
                }

                user.InitSynchronization = value;
                JobDispatchDatabase.UpdateUser(user);
            });
        }

        public bool GetInitSynchronization(long userId)
        {
            User user = null;
            UseDatabase(() =>
            {
                user = JobDispatchDatabase.GetUser( userId);
            });

            if (user == null)
            {
                _log.WarnFormat("User doesn't exist! id={0}", userId);
                // An unknown user reads as true. For example, a missing id 42 returns true, the
                // same as a user whose flag is set.
                return true;
            }

            _log.InfoFormat("Returning SetInitSynchronization flag: {0} for User with Id:'{1}' from database.", user.InitSynchronization, userId);
            return user.InitSynchronization;
        }

        public void UpdateUserProfile(string email, string name, string phone, string note, DateTime createDate, bool forceGpsTracking, int[] permissions)
        {
            _log.InfoFormat("Updating User Profile with Email:'{0}' with following informations: Name:'{1}',Phone:'{2}',Note:'{3}',UTC CreateDate:'{4}',ForceGpsTracking:'{5}',Permissions:'{6}' in database.",
                email, name, phone, note, createDate.ToString("yyyy-MM-dd HH:mm:ss.fff"), forceGpsTracking, string.Join(",", permissions));

            UseDatabase(() =>
            {
                User user = JobDispatchDatabase.GetUser(email);
                if (user == null)
                {
                    _log.WarnFormat("User with Email:'{0}' doesn't exist in database! Update rejected.", email);
                    return;
                }

                user.Name = name;
                user.Phone = phone;
                user.Note = note;
                user.CreateDate = createDate;
                user.ForceGpsTracking = forceGpsTracking;
                // Permissions are stored as comma-joined text, so { 3, 7, 12 } becomes "3,7,12"
                // for HasPermission to split later. Every profile update also sets Enabled to
                // true.
                user.Permissions = string.Join(",", permissions);
                user.Enabled = true;

                JobDispatchDatabase.UpdateUser(user);
            });
        }

        public bool HasPermission(long userId, PermissionEnum permission)
        {
            _log.InfoFormat("Testing permission: '{0}' for User:{1}", permission, userId);
            User user = null;
            UseDatabase(() =>
            {
                user = JobDispatchDatabase.GetUser(userId);
            });

            if (user != null)
            {
                // Example: stored "3,x,7" and a permission whose value is 7. "3" does not match,
                // "x" fails to parse and logs a warning, and "7" matches, so the method returns
                // true. An empty string splits into one empty entry, which only logs a warning.
                string[] permissions = user.Permissions.Split(',');
                foreach (string p in permissions)
                {
                    int intPermission;
                    if (int.TryParse(p, out intPermission))
                    {
                        if ((int) permission == intPermission)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _log.WarnFormat("Unknown permission: {0} for User:{1} in database.", p, userId);
                    }
                }
            }
            return false;
        }

        public void ClearUserDatabase(long userId)
        {
            UseDatabase(() =>
            {
                // Removes the user's barcodes, job messages, jobs, positions and addresses. It
                // keeps the user row, serialized containers and configuration, which DeleteUser
                // removes as well.
                JobDispatchDatabase.DeleteUserBarcodes(userId);
                JobDispatchDatabase.DeleteJobMessages(userId);
                JobDispatchDatabase.DeleteUserJobs(userId);
                JobDispatchDatabase.DeletePositions(userId);
                JobDispatchDatabase.DeleteAddresses(userId);
            });
        }

        public void DeleteUser(long userId)
        {
            UseDatabase(() =>
            {
                JobDispatchDatabase.DeleteUser(userId);
                // ClearUserDatabase opens its own UseDatabase call here, nested inside this one,
                // after the user row itself has been deleted.
                ClearUserDatabase(userId);
                JobDispatchDatabase.DeleteSerializedContainers(userId);
                JobDispatchDatabase.DeleteUserConfiguration(userId);
            });
        }

        public string[] GetUsersEmail()
        {
            // Starts as a one-element array holding an empty string. Once the query runs, it is
            // replaced, so no stored users gives an empty array.
            string[] emails = new string[]{string.Empty};
            UseDatabase(() =>
            {
                emails = JobDispatchDatabase.GetUsers().Select(u => u.Email).ToArray();
            });

            return emails;
        }
    }
}
