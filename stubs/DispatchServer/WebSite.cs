// Stand-in of the dispatch server's web site (RmsUri): device registration, forgotten password,
// the address and guided-route downloads and the job messages' attachments.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

namespace DispatchServer
{
    public class WebSite
    {
        readonly SyncServer _server;

        public WebSite(SyncServer server)
        {
            _server = server;
        }

        /// <summary>The attachment URL that a job message carries to the app.</summary>
        public string AttachmentUrl(JobMessage message)
        {
            return string.IsNullOrEmpty(message.AttachmentPath)
                ? string.Empty
                : _server.BaseUri + "Attachment/Message?id=" + Uri.EscapeDataString(message.Id);
        }

        public void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var query = request.QueryString;
            _server.Print("web: {0} {1}", request.HttpMethod, request.Url.PathAndQuery);
            try
            {
                if (request.HttpMethod == "POST" && path == "/Account/DeviceRegistration")
                    Register(context, ReadForm(request));
                else if (request.HttpMethod == "POST" && path == "/Account/DeviceForgotPassword")
                    ForgotPassword(context, ReadForm(request));
                else if (path == "/Attachment/Address")
                    SendAddress(context, query["hash"]);
                else if (path == "/Attachment/GuidedRoute")
                    SendGuidedRoute(context, query["hash"]);
                else if (path == "/Attachment/Message")
                    SendAttachment(context, query["id"]);
                else
                    Reply(context, 404, "text/plain", "Not found");
            }
            catch (Exception e)
            {
                _server.Print("web: failed: {0}", e.Message);
                Reply(context, 500, "text/plain", e.Message);
            }
        }

        static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
        }

        void Register(HttpListenerContext context, NameValueCollection form)
        {
            string status, error = string.Empty;
            var email = form["Email"] ?? string.Empty;
            var password = form["Password"] ?? string.Empty;
            lock (_server.Lock)
            {
                var data = _server.Data;
                if (new[] { "CompanyName", "Name", "Email", "Password" }.Any(f => string.IsNullOrWhiteSpace(form[f])))
                {
                    status = "UnknownError";
                    error = "Company name, name, e-mail and password are required.";
                }
                else if (password != form["ConfirmPassword"])
                {
                    status = "UnknownError";
                    error = "The passwords do not match.";
                }
                else if (data.FindUser(email) != null)
                {
                    status = "AlreadyRegistered";
                    error = "The e-mail address is already registered.";
                }
                else
                {
                    var company = new Company
                    {
                        Id = data.Companies.Select(c => c.Id).DefaultIfEmpty(0).Max() + 1,
                        Name = form["CompanyName"],
                        PhoneNumber = form["PhoneNumber"],
                        TimeZone = form["TimeZone"]
                    };
                    data.Companies.Add(company);
                    data.Users.Add(new User
                    {
                        Id = data.Users.Select(u => u.Id).DefaultIfEmpty(0).Max() + 1,
                        CompanyId = company.Id,
                        Email = email,
                        Password = password,
                        Name = form["Name"],
                        Phone = form["PhoneNumber"],
                        CreateDate = DateTime.UtcNow,
                        Permissions = data.NewUserPermissions
                    });
                    status = "OK";
                }
            }
            _server.Print("registration: company '{0}', user {1}: {2} {3}", form["CompanyName"], email, status, error);
            var body = JsonSerializer.Serialize(new { Status = status, Error = error, Password = status == "OK" ? password : null });
            Reply(context, 200, "application/json", body);
        }

        void ForgotPassword(HttpListenerContext context, NameValueCollection form)
        {
            var login = form["Login"];
            string password = null;
            lock (_server.Lock)
            {
                var user = _server.Data.FindUser(login ?? string.Empty);
                if (user != null)
                {
                    user.Password = password = Guid.NewGuid().ToString("N").Substring(0, 8);
                }
            }
            if (password == null)
            {
                _server.Print("forgot password: no user '{0}'", login);
                Reply(context, 404, "text/plain", "Unknown login");
                return;
            }
            // The mail the real server would send; here it goes to stdout.
            _server.Print("forgot password: mail to {0}: your new password is {1}", login, password);
            Reply(context, 200, "text/plain", "OK");
        }

        void SendAddress(HttpListenerContext context, string hash)
        {
            Address address;
            lock (_server.Lock)
                address = _server.Data.Addresses.FirstOrDefault(a => a.Hash == hash);
            if (address == null)
            {
                Reply(context, 404, "text/plain", "Unknown address");
                return;
            }
            Reply(context, 200, "application/json", JsonSerializer.Serialize(new
            {
                address.Id, address.Name, address.Code, address.ContactName, address.ContactPhone, address.ContactEmail,
                address.Description, address.Location, address.Latitude, address.Longitude, address.Hash
            }));
        }

        void SendGuidedRoute(HttpListenerContext context, string hash)
        {
            GuidedRoute route;
            lock (_server.Lock)
                route = _server.Data.GuidedRoutes.FirstOrDefault(r => r.Hash == hash);
            if (route == null)
            {
                Reply(context, 404, "text/plain", "Unknown route");
                return;
            }
            Reply(context, 200, "application/octet-stream", File.ReadAllBytes(Path.Combine(_server.Data.Folder, route.File)));
        }

        void SendAttachment(HttpListenerContext context, string messageId)
        {
            JobMessage message;
            lock (_server.Lock)
                message = _server.Data.Messages.FirstOrDefault(m => m.Id == messageId);
            if (message == null || string.IsNullOrEmpty(message.AttachmentPath) || !File.Exists(message.AttachmentPath))
            {
                Reply(context, 404, "text/plain", "Unknown attachment");
                return;
            }
            Reply(context, 200, ContentType(message.AttachmentPath), File.ReadAllBytes(message.AttachmentPath));
        }

        static string ContentType(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".pdf": return "application/pdf";
                case ".txt": return "text/plain";
                default: return "application/octet-stream";
            }
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            Reply(context, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(body));
        }

        static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
