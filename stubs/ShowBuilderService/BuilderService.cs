// Stand-in for the online Show Builder web service: the 11 operations of the client's contract,
// with accounts, sessions, uploaded layout definitions and built shows kept in memory. Mail the
// service would send (a reset password) is written to standard output instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using LorvoDex.ShowBuilderClient.ShowBuilderWebService;

namespace ShowBuilderService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class BuilderService : BuilderServiceSoap
    {
        private class Build
        {
            public int build;
            public int version;
            public DateTime builtOn;
            public bool checkedOut;
            public byte[] file;
        }

        private class Account
        {
            public string email, password, firstname, lastname;
            public bool termsAccepted;
            public string definition, definitionFilename;
            public int definitionVersion;
            public Dictionary<Guid, Build> builds = new Dictionary<Guid, Build>();
        }

        // The shows the service can build; a build fits one to the user's uploaded layout.
        private static readonly string[] Catalogue = { "Winter Lights", "Starry Night Parade", "New Year Countdown" };
        private readonly Guid[] catalogueIds = { new Guid("5b0d1c1e-0000-4000-8000-000000000001"), new Guid("5b0d1c1e-0000-4000-8000-000000000002"), new Guid("5b0d1c1e-0000-4000-8000-000000000003") };

        private Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<Guid, Account> sessions = new Dictionary<Guid, Account>();
        private Dictionary<Guid, Account> termsTokens = new Dictionary<Guid, Account>();
        private Random random = new Random();

        public ResponseCode CreateAccount(string email, string password, string firstname, string lastname, string clientVersion, string securityKey)
        {
            if (string.IsNullOrEmpty(clientVersion))
                return ResponseCode.BadVersion;
            if (string.IsNullOrEmpty(email) || !email.Contains("@") || accounts.ContainsKey(email))
                return ResponseCode.BadEmail;
            if (string.IsNullOrEmpty(password))
                return ResponseCode.BadPassword;
            accounts[email] = new Account() { email = email, password = password, firstname = firstname, lastname = lastname };
            return ResponseCode.OK;
        }

        /// <summary>
        /// The token is the one Connect gave with BadTerms.
        /// </summary>
        public ResponseCode AcceptedTerms(string clientVersion, Guid tokenID)
        {
            Account a;
            if (!termsTokens.TryGetValue(tokenID, out a))
                return ResponseCode.BadSecurityToken;
            termsTokens.Remove(tokenID);
            a.termsAccepted = true;
            return ResponseCode.OK;
        }

        public ConnectResponse Connect(ConnectRequest request)
        {
            ConnectResponse r = new ConnectResponse();
            Account a;
            if (string.IsNullOrEmpty(request.clientVersion))
                r.ConnectResult = ResponseCode.BadVersion;
            else if (request.username == null || !accounts.TryGetValue(request.username, out a))
                r.ConnectResult = ResponseCode.BadUsername;
            else if (a.password != request.password)
                r.ConnectResult = ResponseCode.BadPassword;
            else if (!a.termsAccepted)
            {
                r.ConnectResult = ResponseCode.BadTerms;
                r.sessionID = Guid.NewGuid();
                termsTokens[r.sessionID.Value] = a;
            }
            else
            {
                r.ConnectResult = ResponseCode.OK;
                r.sessionID = Guid.NewGuid();
                sessions[r.sessionID.Value] = a;
            }
            return r;
        }

        public bool Disconnect(Guid sessionID)
        {
            return sessions.Remove(sessionID);
        }

        public GetShowsResponse GetAvailableShows(Guid sessionID)
        {
            GetShowsResponse r = new GetShowsResponse();
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
            {
                r.GetAvailableShowsResult = ResponseCode.BadSecurityToken;
                return r;
            }
            List<ShowInterface> shows = new List<ShowInterface>();
            for (int i = 0; i < Catalogue.Length; i++)
            {
                Build b;
                a.builds.TryGetValue(catalogueIds[i], out b);
                ShowInterface s = new ShowInterface() { id = catalogueIds[i], title = Catalogue[i], filename = Catalogue[i] + ".sho" };
                if (b != null)
                {
                    s.build = b.build;
                    s.version = b.version;
                    s.builtOn = s.updated = b.builtOn;
                    s.checkedOut = b.checkedOut;
                }
                shows.Add(s);
            }
            r.GetAvailableShowsResult = ResponseCode.OK;
            r.shows = shows.ToArray();
            return r;
        }

        public DefinitionResponse GetDefinition(Guid sessionID)
        {
            DefinitionResponse r = new DefinitionResponse();
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
                r.GetDefinitionResult = ResponseCode.BadSecurityToken;
            else
            {
                r.GetDefinitionResult = ResponseCode.OK;
                r.definition = a.definition;
            }
            return r;
        }

        /// <summary>
        /// A definition must be XML with a LayoutDefinition root.
        /// </summary>
        public ResponseCode UploadDefinition(Guid sessionID, string filename, string definition)
        {
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
                return ResponseCode.BadSecurityToken;
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(definition);
                if (xd.DocumentElement.Name != "LayoutDefinition")
                    return ResponseCode.BadShowOrFile;
            }
            catch (Exception)
            {
                return ResponseCode.BadShowOrFile;
            }
            a.definition = definition;
            a.definitionFilename = filename;
            a.definitionVersion++;
            return ResponseCode.OK;
        }

        /// <summary>
        /// Builds at once: the show file is made from the uploaded layout.
        /// </summary>
        public ResponseCode BuildRequest(Guid sessionID, Guid showID)
        {
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
                return ResponseCode.BadSecurityToken;
            int i = Array.IndexOf(catalogueIds, showID);
            if (i < 0 || a.definition == null)
                return ResponseCode.BadShowOrFile;
            Build b;
            if (!a.builds.TryGetValue(showID, out b))
                a.builds[showID] = b = new Build();
            b.file = ShowFile.Make(Catalogue[i], a.definition);
            b.build++;
            b.version = a.definitionVersion;
            b.builtOn = DateTime.Now;
            b.checkedOut = false;
            return ResponseCode.OK;
        }

        /// <summary>
        /// files holds each built show file, base64-encoded, in the order asked.
        /// </summary>
        public CheckoutResponse Checkout(Guid sessionID, Guid[] shows)
        {
            CheckoutResponse r = new CheckoutResponse();
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
            {
                r.CheckoutResult = ResponseCode.BadSecurityToken;
                return r;
            }
            if (shows == null || shows.Length == 0 || !shows.All(id => a.builds.ContainsKey(id)))
            {
                r.CheckoutResult = ResponseCode.BadShowOrFile;
                return r;
            }
            r.files = shows.Select(id => Convert.ToBase64String(a.builds[id].file)).ToArray();
            foreach (Guid id in shows)
                a.builds[id].checkedOut = true;
            r.CheckoutResult = ResponseCode.OK;
            return r;
        }

        /// <summary>
        /// value1 is the email address, value2 the last name of the account; a new password is
        /// "mailed" to standard output.
        /// </summary>
        public ResponseCode ResetPassword(string value1, string value2)
        {
            Account a;
            if (value1 == null || !accounts.TryGetValue(value1, out a) || !string.Equals(a.lastname, value2, StringComparison.OrdinalIgnoreCase))
                return ResponseCode.BadUsername;
            a.password = "sb" + random.Next(100000, 999999);
            Console.WriteLine("MAIL to " + a.email + ": your new Show Builder password is " + a.password);
            return ResponseCode.OK;
        }

        public ResponseCode ChangePassword(Guid sessionID, string oldPassword, string newPassword)
        {
            Account a;
            if (!sessions.TryGetValue(sessionID, out a))
                return ResponseCode.BadSecurityToken;
            if (a.password != oldPassword || string.IsNullOrEmpty(newPassword))
                return ResponseCode.BadPassword;
            a.password = newPassword;
            return ResponseCode.OK;
        }
    }
}
