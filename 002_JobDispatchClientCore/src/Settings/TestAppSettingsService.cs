/*
 * Builds the settings for the test environment. The constructor first fills every property with a
 * built-in default, then asks AppSettingsHelper for stored settings in the chosen data folder and
 * lets those replace the defaults. The app name, data folder and log file name depend on the
 * application type. Defaults are applied with ??, so only properties that are still null get
 * filled. Several values are built from RmsUri, DataFolder or ApplicationName, so those three must
 * be set before the values derived from them. Properties marked JsonIgnore are left out when
 * Json.NET writes or reads this object.
 */
#region

using Newtonsoft.Json;
using JobDispatch.Client.Core.Infrastructure;

#endregion

namespace JobDispatch.Client.Core.Settings
{
    public class TestAppSettingsService : IAppSettings
    {
        /// <summary>
        /// Set only by the second constructor and read by Init. With the parameterless constructor
        /// it stays at the enum's default value.
        /// </summary>
        private readonly ApplicationTypeEnum _applicationType;

        #region Properties

        /// <summary>
        /// ApplicationName, DataFolder and LogFileName are set only by the app-type defaults or by
        /// callers. SetReadSettings never copies them from stored settings.
        /// </summary>
        [JsonIgnore]
        public string ApplicationName { get; set; }

        [JsonIgnore]
        public string DataFolder { get; set; }

        public string RmsUri { get; set; }

        public string RmsRegistrationUri { get; set; }

        public string RmsResetPasswordUri { get; set; }

        /// <summary>
        /// The {0} in each template takes a single port. For example, string.Format with 8080
        /// yields an address ending in :8080/sync.
        /// </summary>
        public string CommunicationServerUriTemplate { get; set; }

        public string CommunicationServerSecureUriTemplate { get; set; }

        public string FlurryApiKey_2D { get; set; }
        public string FlurryApiKey_3D { get; set; }

        public string GuidedRoutesDownloadUrl { get; set; }

        public string AddressesDownloadUrl { get; set; }

        [JsonIgnore]
        public string NavigationFolderMissedsegment { get; set; }

        /// <summary>
        /// Candidate ports are kept as one comma-separated string, for example "8080,80,4444", and
        /// this class does not split it.
        /// </summary>
        public string CommunicationServerPorts { get; set; }

        public string CommunicationServerSecurePorts { get; set; }

        /// <summary>
        /// The values are nullable so that ?? can tell an unset value apart from false or zero.
        /// SetDefaultTestSettings gives every nullable property a non-null value.
        /// </summary>
        public bool? LogWebSocketsharp { get; set; }

        [JsonIgnore]
        public int? DatabaseVersion { get; set; }

        public string ProtocolVersion { get; set; }

        public bool? UseSsl { get; set; }

        /// <summary>
        ///     The distance in meters which should auto complete picked jobs to the "Completed" status.
        /// </summary>
        public int? CompleteJobInRadiusDistance { get; set; }

        public long? UploadFileSizeLimit { get; set; }

        public int? SendPositionPeriod { get; set; }

        public int? CheckConnectionPeriod { get; set; }

        public string SmtpHost { get; set; }

        public int? SmtpPort { get; set; }

        public bool? SmtpEnableSsl { get; set; }

        public string SmtpFromAddress { get; set; }

        public string SmtpFromDisplayName { get; set; }

        public string SmtpToAddress { get; set; }

        public string SmtpToDisplayName { get; set; }

        public string SmtpUsername { get; set; }

        public string SmtpPassword { get; set; }

        public string LogEmailSubject { get; set; }

        public string LogEmailBody { get; set; }

        public string MapBackButtonPackageName { get; set; }

        [JsonIgnore]
        public int? ServiceNotificationId { get; set; }

        [JsonIgnore]
        public int? NewJobNotificationId { get; set; }

        [JsonIgnore]
        public int? DeletedJobNotificationId { get; set; }

        [JsonIgnore]
        public int? UserStatusNotificationId { get; set; }

        public string FleetNavi { get; set; }
        public string TaxiNavi { get; set; }
        public string TruckNavi { get; set; }

        [JsonIgnore]
        public string LogFileName { get; set; }

        public long? LogFileSize { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Applies no defaults and reads nothing, so every property stays null until a caller sets
        /// it.
        /// </summary>
        public TestAppSettingsService()
        {
        }

        public TestAppSettingsService(ApplicationTypeEnum applicationType)
        {
            _applicationType = applicationType;
            // Init runs before the read so that DataFolder already holds the app-type folder
            // passed to ReadSettingsData. If the read yields null, the defaults from Init stay
            // unchanged.
            Init();

            var readSettings = AppSettingsHelper.ReadSettingsData<TestAppSettingsService>(this, DataFolder);
            // Each stored value replaces its default. A stored null falls back to the built-in
            // value, not to the value Init chose.
            SetReadSettings(readSettings);
        }

        #endregion

        /// <summary>
        /// Order matters: the values that depend on the application type are filled first, then
        /// the shared defaults, some of which are built from them.
        /// </summary>
        private void Init()
        {
            // Any value other than Municipal, including the enum's default, gets the FleetWork
            // defaults.
            if (_applicationType == ApplicationTypeEnum.Municipal)
            {
                SetDefaultMunicipalTestSettings();
            }
            else
            {
                SetDefaultFleetworkTestSettings();
            }

            SetDefaultTestSettings();
        }

        private void SetDefaultTestSettings()
        {
            RmsUri = RmsUri ?? "https://test2.rms.example/";
            // This is derived from the RmsUri assigned just above. A stored or preset RmsUri
            // therefore also moves the registration, reset-password and download addresses, unless
            // those were set on their own.
            RmsRegistrationUri = RmsRegistrationUri ?? RmsUri + "Account/DeviceRegistration/";
            RmsResetPasswordUri = RmsResetPasswordUri ?? RmsUri + "Account/DeviceForgotPassword/";
            CommunicationServerUriTemplate = CommunicationServerUriTemplate ??
                                             "ws://dispatchservertest2.cloud.example:{0}/sync";
            CommunicationServerSecureUriTemplate = CommunicationServerSecureUriTemplate ??
                                                   "wss://dispatchservertest2.cloud.example:{0}/sync";
            FlurryApiKey_2D = FlurryApiKey_2D ?? "<flurry-api-key-2d>";
            FlurryApiKey_3D = FlurryApiKey_3D ?? "<flurry-api-key-3d>";
            GuidedRoutesDownloadUrl = GuidedRoutesDownloadUrl ?? RmsUri + "Attachment/GuidedRoute?hash=";
            AddressesDownloadUrl = AddressesDownloadUrl ?? RmsUri + "Attachment/Address?hash=";
            // DataFolder is already set by the app-type defaults, which run before this method.
            NavigationFolderMissedsegment = NavigationFolderMissedsegment ?? DataFolder + "/Res/OFGmissed";
            CommunicationServerPorts = CommunicationServerPorts ?? "8080,80,4444";
            CommunicationServerSecurePorts = CommunicationServerSecurePorts ?? "8443,443,4443";
            LogWebSocketsharp = LogWebSocketsharp ?? true;
            DatabaseVersion = DatabaseVersion ?? 20;
            ProtocolVersion = ProtocolVersion ?? "12";
            UseSsl = UseSsl ?? true;
            CompleteJobInRadiusDistance = CompleteJobInRadiusDistance ?? 150;
            UploadFileSizeLimit = UploadFileSizeLimit ?? 20971520;
            // 5*1000 evaluates to 5000, and 10*1000 on the next line to 10000.
            SendPositionPeriod = SendPositionPeriod ?? 5*1000;
            CheckConnectionPeriod = CheckConnectionPeriod ?? 10*1000;
            SmtpHost = SmtpHost ?? "smtp.mail.example";
            SmtpPort = SmtpPort ?? 587;
            SmtpEnableSsl = SmtpEnableSsl ?? true;
            SmtpFromAddress = SmtpFromAddress ?? "noreply@mail.example";
            // ApplicationName is already set by the app-type defaults, so names built from it
            // include the app name.
            SmtpFromDisplayName = SmtpFromDisplayName ?? ApplicationName + " App";
            SmtpToAddress = SmtpToAddress ?? "devteam@mail.example";
            SmtpToDisplayName = SmtpToDisplayName ?? "Noble " + ApplicationName + " App Developers";
            SmtpUsername = SmtpUsername ?? "noreply";
            SmtpPassword = SmtpPassword ?? "<smtp-password>";
            LogEmailSubject = LogEmailSubject ?? ApplicationName + " App Log";
            LogEmailBody = LogEmailBody ?? "This is an automatically generated message from " + ApplicationName +
                           " App.";
            MapBackButtonPackageName = MapBackButtonPackageName ?? "com.cyradex.taxi";
            // The four notification ids are consecutive, from 2145000000 to 2145000003, so each
            // kind of notification gets its own id.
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
        /// Fills only null values, so anything already set on the object is kept.
        /// </summary>
        private void SetDefaultFleetworkTestSettings()
        {
            ApplicationName = ApplicationName ?? "Cyradex FleetWork";
            DataFolder = DataFolder ?? "FleetWork";
            LogFileName = LogFileName ?? "FleetWork.log";
        }

        private void SetDefaultMunicipalTestSettings()
        {
            ApplicationName = ApplicationName ?? "Cyradex Municipal";
            DataFolder = DataFolder ?? "CyradexMunicipal";
            LogFileName = LogFileName ?? "Municipal.log";
        }

        /// <summary>
        /// Unlike the default methods, this overwrites every property it handles from the given
        /// settings instead of keeping the current value; only a null there falls back to the
        /// built-in value. Derived values use this object's RmsUri, DataFolder and ApplicationName.
        /// RmsUri is therefore assigned first, and ApplicationName and DataFolder must already be
        /// set by Init.
        /// </summary>
        private void SetReadSettings(IAppSettings settings)
        {
            // A null argument leaves all values from Init untouched.
            if (settings != null)
            {
                RmsUri = settings.RmsUri ?? "https://test2.rms.example/";
                RmsRegistrationUri = settings.RmsRegistrationUri ?? RmsUri + "Account/DeviceRegistration/";
                RmsResetPasswordUri = settings.RmsResetPasswordUri ?? RmsUri + "Account/DeviceForgotPassword/";
                CommunicationServerUriTemplate = settings.CommunicationServerUriTemplate ??
                                                 "ws://dispatchservertest2.cloud.example:{0}/sync";
                CommunicationServerSecureUriTemplate = settings.CommunicationServerSecureUriTemplate ??
                                                       "wss://dispatchservertest2.cloud.example:{0}/sync";
                FlurryApiKey_2D = settings.FlurryApiKey_2D ?? "<flurry-api-key-2d>";
                FlurryApiKey_3D = settings.FlurryApiKey_3D ?? "<flurry-api-key-3d>";
                // This uses the RmsUri just taken from the stored settings. A stored base without
                // stored download URLs puts both download addresses under that base, for example
                // base + "Attachment/GuidedRoute?hash=".
                GuidedRoutesDownloadUrl = settings.GuidedRoutesDownloadUrl ?? RmsUri + "Attachment/GuidedRoute?hash=";
                AddressesDownloadUrl = settings.AddressesDownloadUrl ?? RmsUri + "Attachment/Address?hash=";
                // NavigationFolderMissedsegment, DatabaseVersion and the notification ids are
                // JsonIgnore. If the stored object was produced by Json.NET, they are null there,
                // and these lines fall back to the defaults.
                NavigationFolderMissedsegment = settings.NavigationFolderMissedsegment ??
                                                DataFolder + "/Res/OFGmissed";
                CommunicationServerPorts = settings.CommunicationServerPorts ?? "8080,80,4444";
                CommunicationServerSecurePorts = settings.CommunicationServerSecurePorts ?? "8443,443,4443";
                LogWebSocketsharp = settings.LogWebSocketsharp ?? true;
                DatabaseVersion = settings.DatabaseVersion ?? 20;
                ProtocolVersion = settings.ProtocolVersion ?? "12";
                UseSsl = settings.UseSsl ?? true;
                CompleteJobInRadiusDistance = settings.CompleteJobInRadiusDistance ?? 150;
                UploadFileSizeLimit = settings.UploadFileSizeLimit ?? 20971520;
                SendPositionPeriod = settings.SendPositionPeriod ?? 5*1000;
                CheckConnectionPeriod = settings.CheckConnectionPeriod ?? 10*1000;
                SmtpHost = settings.SmtpHost ?? "smtp.mail.example";
                SmtpPort = settings.SmtpPort ?? 587;
                SmtpEnableSsl = settings.SmtpEnableSsl ?? true;
                SmtpFromAddress = settings.SmtpFromAddress ?? "noreply@mail.example";
                // ApplicationName is not read from the stored settings, so the mail names and
                // texts are always built from the name the app type set.
                SmtpFromDisplayName = settings.SmtpFromDisplayName ?? ApplicationName + " App";
                SmtpToAddress = settings.SmtpToAddress ?? "devteam@mail.example";
                SmtpToDisplayName = settings.SmtpToDisplayName ?? "Noble " + ApplicationName + " App Developers";
                SmtpUsername = settings.SmtpUsername ?? "noreply";
                SmtpPassword = settings.SmtpPassword ?? "<smtp-password>";
                LogEmailSubject = settings.LogEmailSubject ?? ApplicationName + " App Log";
                LogEmailBody = settings.LogEmailBody ?? "This is an automatically generated message from " +
                               ApplicationName + " App.";
                MapBackButtonPackageName = settings.MapBackButtonPackageName ?? "com.galvono.application.covedbcc";
                ServiceNotificationId = settings.ServiceNotificationId ?? 2145000000;
                NewJobNotificationId = settings.NewJobNotificationId ?? 2145000001;
                DeletedJobNotificationId = settings.DeletedJobNotificationId ?? 2145000002;
                UserStatusNotificationId = settings.UserStatusNotificationId ?? 2145000003;
                FleetNavi = settings.FleetNavi ?? "com.cyradex.fleet";
                TaxiNavi = settings.TaxiNavi ?? "com.cyradex.taxi";
                TruckNavi = settings.TruckNavi ?? "com.cyradex.truck";
                LogFileSize = settings.LogFileSize ?? 6553600;

                // Init fills only null properties. After the assignments above, the only ones it
                // can still fill are ApplicationName, DataFolder and LogFileName, which this
                // method never sets.
                Init();
            }
        }
    }
}
