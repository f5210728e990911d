/*
 * Manages locally kept users found by email or id: creating one if absent, updating password and
 * profile, setting and reading an initial synchronization flag, checking permissions, clearing a
 * user's data and deleting the user.
 */
using System;
using Rms.Models.Enums;

namespace JobDispatch.Client.Core.Services
{
    public interface IUserService
    {
        Business.Model.User CreateUserIfNotExist(string email, string password);
        Business.Model.User GetUser(string email);
        Business.Model.User GetUser(long userId);
        void UpdatedPassword(string email, string password);
        void SetInitSynchronization(long userId, bool value);
        bool GetInitSynchronization(long userId);
        /// <summary>
        /// Finds the profile by email and takes permissions as an int array, while HasPermission
        /// checks a PermissionEnum.
        /// </summary>
        void UpdateUserProfile(string email, string name, string phone, string note, DateTime createDate, bool forceGpsTracking, int[] permissions);
        bool HasPermission(long userId, PermissionEnum permission);
        void ClearUserDatabase(long userId);
        void DeleteUser(long userId);
        string[] GetUsersEmail();
        long GetUserId(string email);
    }
}
