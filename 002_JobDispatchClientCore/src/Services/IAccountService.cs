/*
 * Declares the account calls: registering a company with its user's login details, and requesting
 * a password reset by email.
 */
using JobDispatch.Client.Core.Model;

namespace JobDispatch.Client.Core.Services
{
    public interface IAccountService
    {
        RegistrationResult CreateCompany(string companyName, string userName, string email, string password, string phoneNumber, string timeZone);
        void ResetPassword(string email);
    }
}
