/*
 * Builds the app's release configuration: each setting first gets a built-in default, chosen
 * partly by application type, and is then replaced by the value read back through
 * AppSettingsHelper from settings.json. The typed constructor runs Init to fill application name,
 * data folder, log file name and the shared defaults, passes itself to ReadSettingsData, which
 * uses DataFolder to find the file and writes this object there if it is missing, and then copies
 * the returned object's values in SetReadSettings. Because every property but
 * MapBackButtonPackageName carries JsonIgnore, that one is the only value the file stores or
 * overrides; the rest come from the defaults in code.
 */
using JobDispatch.Client.Core.Infrastructure;
using Newtonsoft.Json;

namespace JobDispatch.Client.Core.Settings
{

    public class ReleaseAppSettingsService : IAppSettings
    {
        /// <summary>
        /// Set only by the typed constructor; instances made with the parameterless constructor
        /// keep the enum's default value.
        /// </summary>
        private readonly ApplicationTypeEnum _applicationType;

        /// <summary>
        /// JsonIgnore keeps this property out of settings.json both when AppSettingsHelper writes
        /// the file and when it reads it, so the file cannot change it; the same holds for every
        /// property marked this way below.
        /// </summary>
        [JsonIgnore]
        public string ApplicationName { get; set; }

        [JsonIgnore]
        public string DataFolder { get; set; }

        [JsonIgnore]
        public string RmsUri { get; set; }

        [JsonIgnore]
        public string RmsRegistrationUri { get; set; }

        [JsonIgnore]
        public string RmsResetPasswordUri { get; set; }

        [JsonIgnore]
        public string CommunicationServerUriTemplate { get; set; }

        [JsonIgnore]
        public string CommunicationServerSecureUriTemplate { get; set; }

        [JsonIgnore]
        public string FlurryApiKey_2D { get; set; }

        [JsonIgnore]
        public string FlurryApiKey_3D { get; set; }

        [JsonIgnore]
        public string GuidedRoutesDownloadUrl { get; set; }

        [JsonIgnore]
        public string AddressesDownloadUrl { get; set; }

        [JsonIgnore]
        public string NavigationFolderMissedsegment { get; set; }

        [JsonIgnore]
        public string CommunicationServerPorts { get; set; }

        [JsonIgnore]
        public string CommunicationServerSecurePorts { get; set; }

        [JsonIgnore]
        public bool? LogWebSocketsharp { get; set; }

        [JsonIgnore]
        public int? DatabaseVersion { get; set; }

        [JsonIgnore]
        public string ProtocolVersion { get; set; }

        [JsonIgnore]
        public bool? UseSsl { get; set; }

        [JsonIgnore]
        public int? CompleteJobInRadiusDistance { get; set; }

        [JsonIgnore]
        public long? UploadFileSizeLimit { get; set; }

        [JsonIgnore]
        public int? SendPositionPeriod { get; set; }

        [JsonIgnore]
        public int? CheckConnectionPeriod { get; set; }

        [JsonIgnore]
        public string SmtpHost { get; set; }

        [JsonIgnore]
        public int? SmtpPort { get; set; }

        [JsonIgnore]
        public bool? SmtpEnableSsl { get; set; }

        [JsonIgnore]
        public string SmtpFromAddress { get; set; }

        [JsonIgnore]
        public string SmtpFromDisplayName { get; set; }

        [JsonIgnore]
        public string SmtpToAddress { get; set; }

        [JsonIgnore]
        public string SmtpToDisplayName { get; set; }

        [JsonIgnore]
        public string SmtpUsername { get; set; }

        [JsonIgnore]
        public string SmtpPassword { get; set; }

        [JsonIgnore]
        public string LogEmailSubject { get; set; }

        [JsonIgnore]
        public string LogEmailBody { get; set; }

        /// <summary>
        /// The only property without JsonIgnore, so it is the single value written to settings.json
        /// and the single one an edited file can change.
        /// </summary>
        public string MapBackButtonPackageName { get; set; }

        [JsonIgnore]
        public int? ServiceNotificationId { get; set; }

        [JsonIgnore]
        public int? NewJobNotificationId { get; set; }

        [JsonIgnore]
        public int? DeletedJobNotificationId { get; set; }

        [JsonIgnore]
        public int? UserStatusNotificationId { get; set; }

        [JsonIgnore]
        public string FleetNavi { get; set; }

        [JsonIgnore]
        public string TaxiNavi { get; set; }

        [JsonIgnore]
        public string TruckNavi { get; set; }

        [JsonIgnore]
        public string LogFileName { get; set; }

        [JsonIgnore]
        public long? LogFileSize { get; set; }

        /// <summary>
        /// Sets no defaults and leaves every property null; Json.NET builds the object returned by
        /// ReadSettingsData through this constructor, so that object holds only what the JSON
        /// supplies.
        /// </summary>
        public ReleaseAppSettingsService()
        {
        }

        public ReleaseAppSettingsService(ApplicationTypeEnum applicationType)
        {
            _applicationType = applicationType;

            // Must run before the read, since the DataFolder that Init assigns names the folder
            // holding settings.json.
            Init();

            // T is inferred as ReleaseAppSettingsService from this; the result is this same object
            // when the file was missing or unreadable, or a new one deserialized from the file.
            IAppSettings settings = AppSettingsHelper.ReadSettingsData(this, DataFolder);
            SetReadSettings(settings);
        }

        /// <summary>
        /// Every assignment it reaches uses ??, so it only fills properties that are still null and
        /// can run more than once without overwriting values.
        /// </summary>
        private void Init()
        {
            // Any application type other than Municipal gets the FleetWork name, folder and log
            // file.
            if (_applicationType == ApplicationTypeEnum.Municipal)
            {
                SetDefaultMunicipalReleaseSettings();
            }
            else
            {
                SetDefaultFleetworkReleaseSettings();
            }
            // Runs after ApplicationName and DataFolder are set, so values built from them here,
            // e.g. NavigationFolderMissedsegment and SmtpFromDisplayName, include them.
            SetDefaultReleaseSettings();
        }

        private void SetDefaultReleaseSettings()
        {
            // Keeps any value already present and falls back to the literal; the derived URIs
            // below append a relative path to RmsUri, whose default ends in a slash, so this line
            // must come before them.
            RmsUri = RmsUri ?? "https://rms.fleetdispatch.example/";
            RmsRegistrationUri = RmsRegistrationUri ?? RmsUri + "Account/DeviceRegistration/";
            RmsResetPasswordUri = RmsResetPasswordUri ?? RmsUri + "Account/DeviceForgotPassword/";
            // The {0} in each template marks where a port number goes in the host part of the
            // address.
            CommunicationServerUriTemplate = CommunicationServerUriTemplate
                                             ?? "ws://sync.fleetdispatch.example:{0}/sync";
            CommunicationServerSecureUriTemplate = CommunicationServerSecureUriTemplate
                                                   ?? "wss://sync.fleetdispatch.example:{0}/sync";
            FlurryApiKey_2D = FlurryApiKey_2D ?? "YOUR_FLURRY_API_KEY_2D";
            FlurryApiKey_3D = FlurryApiKey_3D ?? "YOUR_FLURRY_API_KEY_3D";
            GuidedRoutesDownloadUrl = GuidedRoutesDownloadUrl ?? RmsUri + "Attachment/GuidedRoute?hash=";
            AddressesDownloadUrl = AddressesDownloadUrl ?? RmsUri + "Attachment/Address?hash=";
            NavigationFolderMissedsegment = NavigationFolderMissedsegment ?? DataFolder + "/Res/OFGmissed";
            // Ports are kept as comma-separated text, three per list here; splitting and using
            // them is left to the code that reads these properties.
            CommunicationServerPorts = CommunicationServerPorts ?? "8080,80,4444";
            CommunicationServerSecurePorts = CommunicationServerSecurePorts ?? "8443,443,4443";
            LogWebSocketsharp = LogWebSocketsharp ?? true;
            DatabaseVersion = DatabaseVersion ?? 20;
            ProtocolVersion = ProtocolVersion ?? "12";
            UseSsl = UseSsl ?? true;
            CompleteJobInRadiusDistance = CompleteJobInRadiusDistance ?? 150;
            // The product 20*1024*1024 is 20,971,520 bytes, computed as int and widened to long?.
            UploadFileSizeLimit = UploadFileSizeLimit ?? 20*1024*1024;
            SendPositionPeriod = SendPositionPeriod ?? 5000;
            CheckConnectionPeriod = CheckConnectionPeriod ?? 10000;
            SmtpHost = SmtpHost ?? "smtp.fleetdispatch.example";
            SmtpPort = SmtpPort ?? 587;
            SmtpEnableSsl = SmtpEnableSsl ?? true;
            SmtpFromAddress = SmtpFromAddress ?? "noreply@fleetdispatch.example";
            SmtpFromDisplayName = SmtpFromDisplayName ?? ApplicationName + " App";
            SmtpToAddress = SmtpToAddress ?? "logs@fleetdispatch.example";
            SmtpToDisplayName = SmtpToDisplayName ?? "Noble " + ApplicationName + " App Developers";
            SmtpUsername = SmtpUsername ?? "noreply";
            SmtpPassword = SmtpPassword ?? "YOUR_SMTP_PASSWORD";
            LogEmailSubject = LogEmailSubject ?? ApplicationName + " App Log";
            LogEmailBody = LogEmailBody ?? "This is an automatically generated message from " + ApplicationName + " App.";
            MapBackButtonPackageName = MapBackButtonPackageName ?? "com.example.mapbackbutton";
            // The four notification ids are distinct consecutive values; Android replaces a shown
            // notification when another is posted with the same id, so each kind keeps its own
            // slot.
            ServiceNotificationId = ServiceNotificationId ?? 2145000000;
            NewJobNotificationId = NewJobNotificationId ?? 2145000001;
            DeletedJobNotificationId = DeletedJobNotificationId ?? 2145000002;
            UserStatusNotificationId = UserStatusNotificationId ?? 2145000003;

            FleetNavi = FleetNavi ?? "com.cyradex.fleet";
            TaxiNavi = TaxiNavi ?? "com.cyradex.taxi";
            TruckNavi = TruckNavi ?? "com.cyradex.truck";

            LogFileSize = LogFileSize ?? 6553600;
        }

        /// <summary>
        /// FleetWork defaults; the DataFolder set here is the folder name under external storage
        /// where AppSettingsHelper looks for settings.json.
        /// </summary>
        private void SetDefaultFleetworkReleaseSettings()
        {
            ApplicationName = ApplicationName ?? "Cyradex FleetWork";
            DataFolder = DataFolder ?? "FleetWork";

            LogFileName = LogFileName ?? "FleetWork.log";
        }

        /// <summary>
        /// Sets the same three properties as the FleetWork variant with Municipal values, so the
        /// two application types use separate settings.json files.
        /// </summary>
        private void SetDefaultMunicipalReleaseSettings()
        {
            ApplicationName = ApplicationName ?? "Cyradex Municipal";
            DataFolder = DataFolder ?? "CyradexMunicipal";

            LogFileName = LogFileName ?? "Municipal.log";
        }

        /// <summary>
        /// Copies each setting from the object returned by ReadSettingsData, using the same literal
        /// defaults as SetDefaultReleaseSettings where that object's value is null, so a null there
        /// does not keep the value Init assigned but takes the literal. ApplicationName, DataFolder
        /// and LogFileName are not copied and keep their Init values; a null settings object leaves
        /// every property as Init set it.
        /// </summary>
        private void SetReadSettings(IAppSettings settings)
        {
            if (settings != null)
            {
                // When the file was read, the new object has null for every ignored property, so
                // these lines give them the code defaults; when ReadSettingsData returned this
                // object, each line assigns a property its own current value.
                RmsUri = settings.RmsUri ?? "https://rms.fleetdispatch.example/";
                RmsRegistrationUri = settings.RmsRegistrationUri ?? RmsUri + "Account/DeviceRegistration/";
                RmsResetPasswordUri = settings.RmsResetPasswordUri ?? RmsUri + "Account/DeviceForgotPassword/";
                CommunicationServerUriTemplate = settings.CommunicationServerUriTemplate
                                                 ?? "ws://sync.fleetdispatch.example:{0}/sync";
                CommunicationServerSecureUriTemplate = settings.CommunicationServerSecureUriTemplate
                                                       ?? "wss://sync.fleetdispatch.example:{0}/sync";
                FlurryApiKey_2D = settings.FlurryApiKey_2D ?? "YOUR_FLURRY_API_KEY_2D";
                FlurryApiKey_3D = settings.FlurryApiKey_3D ?? "YOUR_FLURRY_API_KEY_3D";
                GuidedRoutesDownloadUrl = settings.GuidedRoutesDownloadUrl ?? RmsUri + "Attachment/GuidedRoute?hash=";
                AddressesDownloadUrl = settings.AddressesDownloadUrl ?? RmsUri + "Attachment/Address?hash=";
                // DataFolder here is the one Init chose, since it is never taken from the read
                // object.
                NavigationFolderMissedsegment = settings.NavigationFolderMissedsegment ?? DataFolder + "/Res/OFGmissed";
                CommunicationServerPorts = settings.CommunicationServerPorts ?? "8080,80,4444";
                CommunicationServerSecurePorts = settings.CommunicationServerSecurePorts ?? "8443,443,4443";
                LogWebSocketsharp = settings.LogWebSocketsharp ?? true;
                DatabaseVersion = settings.DatabaseVersion ?? 20;
                ProtocolVersion = settings.ProtocolVersion ?? "12";
                UseSsl = settings.UseSsl ?? true;
                CompleteJobInRadiusDistance = settings.CompleteJobInRadiusDistance ?? 150;
                UploadFileSizeLimit = settings.UploadFileSizeLimit ?? 20*1024*1024;
                SendPositionPeriod = settings.SendPositionPeriod ?? 5000;
                CheckConnectionPeriod = settings.CheckConnectionPeriod ?? 10000;
                SmtpHost = settings.SmtpHost ?? "smtp.fleetdispatch.example";
                SmtpPort = settings.SmtpPort ?? 587;
                SmtpEnableSsl = settings.SmtpEnableSsl ?? true;
                SmtpFromAddress = settings.SmtpFromAddress ?? "noreply@fleetdispatch.example";
                // ApplicationName is already set here by the earlier Init, so this default names
                // the application.
                SmtpFromDisplayName = settings.SmtpFromDisplayName ?? ApplicationName + " App";
                SmtpToAddress = settings.SmtpToAddress ?? "logs@fleetdispatch.example";
                SmtpToDisplayName = settings.SmtpToDisplayName ?? "Noble " + ApplicationName + " App Developers";
                SmtpUsername = settings.SmtpUsername ?? "noreply";
                SmtpPassword = settings.SmtpPassword ?? "YOUR_SMTP_PASSWORD";
                LogEmailSubject = settings.LogEmailSubject ?? ApplicationName + " App Log";
                LogEmailBody = settings.LogEmailBody ?? "This is an automatically generated message from " +
                               ApplicationName + " App.";
                MapBackButtonPackageName = settings.MapBackButtonPackageName ?? "com.example.mapbackbutton";
                ServiceNotificationId = settings.ServiceNotificationId ?? 2145000000;
                NewJobNotificationId = settings.NewJobNotificationId ?? 2145000001;
                DeletedJobNotificationId = settings.DeletedJobNotificationId ?? 2145000002;
                UserStatusNotificationId = settings.UserStatusNotificationId ?? 2145000003;

                FleetNavi = settings.FleetNavi ?? "com.cyradex.fleet";
                TaxiNavi = settings.TaxiNavi ?? "com.cyradex.taxi";
                TruckNavi = settings.TruckNavi ?? "com.cyradex.truck";

                LogFileSize = settings.LogFileSize ?? 6553600;

                // Init again only touches properties still null, so none of the values copied
                // above is replaced.
                Init();
            }
        }
    }
}
