/*
 * Holds the outcome of a registration: a status value and an error text that defaults to empty
 * when built from a status. Password is left unset by both constructors.
 */
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Model
{
    public class RegistrationResult
    {
        public RegistrationResultEnum Status { get; set; }
        public string Error { get; set; }
        public string Password { get; set; }

        public RegistrationResult()
        {

        }

        public RegistrationResult(RegistrationResultEnum status, string error = "")
        {
            Status = status;
            Error = error;
        }
    }
}
