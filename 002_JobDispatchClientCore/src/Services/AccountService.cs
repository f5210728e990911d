/*
 * Sends account requests to the registration service over HTTP. CreateCompany posts the company
 * and user fields as a form to the configured registration URI and turns the JSON reply into a
 * RegistrationResult. ResetPassword posts a login to the reset URI and ignores the reply. Both
 * read their URIs from the IAppSettings resolved from the Unity container in the constructor, so
 * the container must be built before an instance is created.
 */
using System;
using System.Net;
using System.Collections.Specialized;
using System.Reflection;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Model;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace JobDispatch.Client.Core.Services
{
    public class AccountService : IAccountService
    {
        #region Private Fields

        private IAppSettings _appSettings;
        private static readonly Logger _log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructor
        public AccountService()
        {
            _appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();
        }
        #endregion

        #region IAccountService

        /// <summary>
        /// Any exception from the request, the decoding or the JSON parse is logged and turned into
        /// an UnknownError RegistrationResult carrying the exception message, so callers always get
        /// a result rather than an exception.
        /// </summary>
        public RegistrationResult CreateCompany(string companyName, string userName, string email, string password, string phoneNumber, string timeZone)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    var values = new NameValueCollection();
                    values.Add("CompanyName", companyName);
                    values.Add("Name", userName);
                    values.Add("Email", email);

                    values.Add("Password", password);
                    // The one password argument fills both Password and ConfirmPassword, so the
                    // two form fields are always equal.
                    values.Add("ConfirmPassword", password);
                    values.Add("PhoneNumber", phoneNumber);
                    values.Add("TimeZone", timeZone);


                    // UploadValues sends the collection as a form-encoded POST body, and the reply
                    // bytes are decoded as UTF-8 before parsing.
                    byte[] response = webClient.UploadValues(_appSettings.RmsRegistrationUri, "POST", values);
                    string responseString = System.Text.Encoding.UTF8.GetString(response);
                    return JsonConvert.DeserializeObject<RegistrationResult>(responseString);
                }
            }
            catch (Exception ex)
            {
                _log.ErrorFormat("Exception during registration process: {0}", ex.Message);
                return new RegistrationResult(RegistrationResultEnum.UnknownError, ex.Message);
            }

        }

        /// <summary>
        /// The server reply is discarded and nothing is caught here, so network errors reach the
        /// caller.
        /// </summary>
        public void ResetPassword(string email)
        {
            using (var webClient = new WebClient())
            {
                var values = new NameValueCollection();
                values.Add("Login", email);
                webClient.UploadValues(_appSettings.RmsResetPasswordUri, "POST", values);
            }
        }
        #endregion
    }
}
