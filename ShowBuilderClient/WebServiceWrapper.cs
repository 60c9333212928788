using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.ShowBuilderClient.ShowBuilderWebService;

namespace LorvoDex.ShowBuilderClient
{
    /// <summary>
    /// Keeps the connection to the Show Builder web service and the session of the signed-in user.
    /// The endpoint comes from the client endpoint "ShowBuilderWebService.BuilderServiceSoap" of the
    /// program's configuration file.
    /// </summary>
    public class WebServiceWrapper
    {
        private BuilderServiceSoapClient client;
        private Guid? sessionID = null;
        private string username = "";

        public WebServiceWrapper()
        {
            client = new BuilderServiceSoapClient("ShowBuilderWebService.BuilderServiceSoap");
        }

        public WebServiceWrapper(string address)
        {
            client = new BuilderServiceSoapClient(new BasicHttpBinding(), new EndpointAddress(address));
        }

        /// <summary>
        /// Makes a service call without the caller's synchronization context: Mono's channel
        /// otherwise may post its completion to the window's message loop, which is blocked waiting
        /// for the call, and the call never ends.
        /// </summary>
        private static T Call<T>(Func<T> call)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public static string ClientVersion
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public bool IsConnected { get { return sessionID.HasValue; } }
        public string Username { get { return username; } }

        /// <summary>
        /// Shows the login dialog until a log in succeeds (true) or the user cancels (false).
        /// </summary>
        public bool Connect()
        {
            using (LoginForm login = new LoginForm(this))
            {
                return login.ShowDialog() == DialogResult.OK && IsConnected;
            }
        }

        /// <summary>
        /// Logs in. BadTerms means the account has not accepted the terms yet: the user is asked,
        /// and on acceptance the log in is repeated once.
        /// </summary>
        public ResponseCode Connect(string username, string password, Func<bool> acceptTerms = null)
        {
            Guid? sid = null;
            ResponseCode rc = Call(() => client.Connect(username, password, ClientVersion, out sid));
            if (rc == ResponseCode.BadTerms && sid.HasValue && acceptTerms != null && acceptTerms())
            {
                rc = Call(() => client.AcceptedTerms(ClientVersion, sid.Value));
                if (rc == ResponseCode.OK)
                    rc = Call(() => client.Connect(username, password, ClientVersion, out sid));
            }
            if (rc == ResponseCode.OK && sid.HasValue)
            {
                sessionID = sid;
                this.username = username;
            }
            return rc;
        }

        public ResponseCode CreateAccount(string email, string password, string firstname, string lastname, string securityKey)
        {
            return Call(() => client.CreateAccount(email, password, firstname, lastname, ClientVersion, securityKey));
        }

        public ResponseCode ResetPassword(string email, string lastname)
        {
            return Call(() => client.ResetPassword(email, lastname));
        }

        public ResponseCode ChangePassword(string oldPassword, string newPassword)
        {
            return Call(() => client.ChangePassword(sessionID.GetValueOrDefault(), oldPassword, newPassword));
        }

        public ShowInterface[] GetAvailableShows(out ResponseCode rc)
        {
            GetShowsResponse r = Call(() => client.GetAvailableShows(sessionID.GetValueOrDefault()));
            rc = r.GetAvailableShowsResult;
            return r.shows ?? new ShowInterface[0];
        }

        /// <summary>
        /// The layout definition last uploaded, or null when there is none.
        /// </summary>
        public string GetDefinition(out ResponseCode rc)
        {
            DefinitionResponse r = Call(() => client.GetDefinition(sessionID.GetValueOrDefault()));
            rc = r.GetDefinitionResult;
            return r.definition;
        }

        public ResponseCode UploadDefinition(string filename, string definition)
        {
            return Call(() => client.UploadDefinition(sessionID.GetValueOrDefault(), filename, definition));
        }

        public ResponseCode BuildRequest(Guid showID)
        {
            return Call(() => client.BuildRequest(sessionID.GetValueOrDefault(), showID));
        }

        /// <summary>
        /// Checks the built shows out and writes each into folder under the show's file name (the
        /// service sends the files base64-encoded, in the order asked). Returns the paths written.
        /// </summary>
        public List<string> Checkout(ShowInterface[] shows, string folder, out ResponseCode rc)
        {
            List<Guid> ids = new List<Guid>();
            foreach (ShowInterface s in shows)
                ids.Add(s.id);
            CheckoutResponse r = Call(() => client.Checkout(sessionID.GetValueOrDefault(), ids.ToArray()));
            rc = r.CheckoutResult;
            List<string> paths = new List<string>();
            if (rc != ResponseCode.OK || r.files == null)
                return paths;
            Directory.CreateDirectory(folder);
            for (int i = 0; i < r.files.Length && i < shows.Length; i++)
            {
                string path = Path.Combine(folder, Path.GetFileName(shows[i].filename));
                File.WriteAllBytes(path, Convert.FromBase64String(r.files[i]));
                paths.Add(path);
            }
            return paths;
        }

        public void Disconnect()
        {
            if (sessionID.HasValue)
            {
                try
                {
                    Call(() => client.Disconnect(sessionID.Value));
                }
                catch (Exception)
                {
                }
            }
            sessionID = null;
        }

        /// <summary>
        /// The text shown to the user for a response code.
        /// </summary>
        public static string Message(ResponseCode rc)
        {
            switch (rc)
            {
                case ResponseCode.OK: return "OK";
                case ResponseCode.BadUsername: return "Unknown user name or email address.";
                case ResponseCode.BadPassword: return "The password is not correct.";
                case ResponseCode.BadEmail: return "The email address is not valid or is already registered.";
                case ResponseCode.BadVersion: return "This version of the Show Builder client is no longer supported.";
                case ResponseCode.BadSecurityToken: return "Your session has expired. Please log in again.";
                case ResponseCode.BadShowOrFile: return "The show or layout definition is not valid.";
                case ResponseCode.BadPermission: return "You do not have permission for this.";
                case ResponseCode.BadTerms: return "The terms and conditions have not been accepted.";
                default: return "The Show Builder service could not complete the request.";
            }
        }
    }
}
