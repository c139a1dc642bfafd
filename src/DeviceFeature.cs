namespace ObmeVia
{
    /// <summary>
    /// Defines the features that a device might support represented as a number.
    /// </summary>
    public enum DeviceFeature : int
    {
        /// <summary>
        /// BusyLight state representing if device is in a BusyLight mode.
        /// </summary>
        BusyLight = 1000,

        /// <summary>
        /// Factory reset state representing if device is not issing required resources and needs to be factory reset.
        /// </summary>
        FactoryReset = 1001,

        /// <summary>
        /// Pairing list state representing whether device contains pairing information.
        /// </summary>
        PairingList = 1002,

        /// <summary>
        /// Remote MMI state representing whether device suppports Remote MMI.
        /// </summary>
        RemoteMMI = 1003,

        /// <summary>
        /// Music Equalizer state representing whether music equalizer is supported by device.
        /// </summary>
        MusicEqualizer = 1004,

        /// <summary>
        /// Earbud Interconnection Status state representing state of interconnection status of device.
        /// </summary>
        EarbudInterconnectionStatus = 1005,

        /// <summary>
        /// Step Rate state representing number of steps by user.
        /// </summary>
        StepRate = 1006,

        /// <summary>
        /// Heart Rate state representing users heart rate in beats per minute.
        /// </summary>
        HeartRate = 1007,

        /// <summary>
        /// RR-Interval state representing the interval in beats per minute after which heart beats.
        /// </summary>
        RRInterval = 1008,

        /// <summary>
        /// Ringtone upload state represenying whether device support Ringtone upload to the device.
        /// </summary>
        RingtoneUpload = 1009,

        /// <summary>
        /// Image upload state representing whether image can be uploaded to device.
        /// </summary>
        ImageUpload = 1010,

        /// <summary>
        /// State requires restart after OTA State representing whether device requires restart after OTA.
        /// </summary>
        NeedsExplicitRebootAfterOta = 1011,

        /// <summary>
        /// Cradle based FWU state representing whether device firmware requires a cradle to complete update.
        /// </summary>
        NeedsToBePutIncCradleToCompleteFwu = 1012,

        /// <summary>
        /// RemoteMMI V2 state representing whether configurable buttons are supported.
        /// </summary>
        RemoteMMIv2 = 1013,

        /// <summary>
        /// Logging state representing whether logging is enabled.
        /// </summary>
        Logging = 1014,

        /// <summary>
        /// Preferred SoftPhone List in Device state representing whether preferred SoftPhone list is made available to the device.
        /// </summary>
        PreferredSoftphoneListInDevice = 1015,

        /// <summary>
        /// VA state representing whether the device is a paired voice assistant device for a connected DCPD.
        /// </summary>
        VoiceAssistant = 1016,

        /// <summary>
        /// State representing whether the device is a play ringtone device.
        /// </summary>
        PlayRingtone = 1017,

        /// <summary>
        /// Device can set date and time.
        /// </summary>
        SetDateTime = 1018,

        /// <summary>
        /// State representing whether the device is in full wizard mode.
        /// </summary>
        FullWizardMode = 1019,

        /// <summary>
        /// State representing whether the device is in limited wizardmode.
        /// </summary>
        LimitedWizardMode = 1020,

        /// <summary>
        /// State representing whether the device supports Human Interface Protection.
        /// </summary>
        OnHeadDetection = 1021,

        /// <summary>
        /// State representing whether the device is in limited settings change notification.
        /// </summary>
        SettingsChangeNotification = 1022,

        /// <summary>
        /// State representing audio streaming support.
        /// </summary>
        AudioStreaming = 1023,

        /// <summary>
        /// State representing whether the device supports customer support or not.
        /// </summary>
        CustomerSupport = 1024,

        /// <summary>
        /// Whether or not the device supports 'My Sound'.
        /// </summary>
        MySound = 1025,

        /// <summary>
        /// State representing whether the device supports user configurable buttons.
        /// </summary>
        UIConfigurableButtons = 1026,

        /// <summary>
        /// State representing whether the device supports user defined busy light.
        /// </summary>
        ManualBusyLight = 1027,

        /// <summary>
        /// State representing whether the device supports whiteboard.
        /// </summary>
        Whiteboard = 1028,

        /// <summary>
        /// State representing whether video is supported.
        /// </summary>
        Video = 1029,

        /// <summary>
        /// State representing ambient modes support.
        /// </summary>
        AmbienceModes = 1030,

        /// <summary>
        /// State representing whether seal test is supported.
        /// </summary>
        SealingTest = 1031,

        /// <summary>
        /// State representing whether amazon alexa-gn voice services supported
        /// </summary>
        AMASupport = 1032,

        /// <summary>
        /// State representing whether the device supports ambience mode loop or not.
        /// </summary>
        AmbienceModesLoop = 1033,

        /// <summary>
        /// State representing the support for feed-forwad anc.
        /// </summary>
        FFANC = 1034,

        /// <summary>
        /// State representing google assistant is supported and ready to use.
        /// </summary>
        GoogleBisto = 1035,

        /// <summary>
        /// When this feature is enabled, the Virtual Director setting is supported
        /// and if available in setting group named 'Video'
        /// </summary>
        VirtualDirector = 1036,

        /// <summary>
        /// When this feature is enabled, the Video application group is enabled and Picture in Picture is supported
        /// </summary>
        PictureInPicture = 1037,

        /// <summary>
        /// Indicates if DateTime setting is displayed in device's local time, or UTC time.
        /// </summary>
        DateTimeIsUTC = 1038,

        /// <summary>
        /// State representing whether remote control is supported or not..
        /// </summary>
        RemoteControl = 1039,

        /// <summary>
        /// HDR true if the device has user configurable HDR captures.
        /// </summary>
        UserConfigurableHDR = 1040,

        /// <summary>
        /// true if the DECT Base supports Basic password pairing.
        /// </summary>
        DECTBasicPairing = 1041,

        /// <summary>
        /// true if the DECT Base supports secure ECDH pairing.
        /// </summary>
        DECTSecurePairing = 1042,

        /// <summary>
        /// DECT Base firmware update support
        /// </summary>
        DECTOTAFWUSupported = 1043,

        /// <summary>
        /// State representing whether the device supports xpress URL support.
        /// </summary>
        XpressURL = 1044,

        /// <summary>
        /// State representing whether the device supports password provisioning or not.
        /// </summary>
        PasswordProvisioning = 1045,

        /// <summary>
        /// State representing whether the device supports Ethernet or not.
        /// </summary>
        Ethernet = 1046,

        /// <summary>
        /// State representing whether the device supports WLAN or not.
        /// </summary>
        WLAN = 1047,

        /// <summary>
        /// State representing whether Ethernet authentication using certificate is supported or not.
        /// </summary>
        EthernetAuthenticationCertificate = 1048,

        /// <summary>
        /// State representing whether Ethernet authentication using MSCHAPv2 is supported or not.
        /// </summary>
        EthernetAuthenticationMSCHAPv2 = 1049,

        /// <summary>
        /// State representing whether WLAN authentication using certificate is supported or not.
        /// </summary>
        WLANAuthenticationCertificate = 1050,

        /// <summary>
        /// State representing whether WLAN authentication using MSCHAPv2 is supported or not.
        /// </summary>
        WLANAuthenticationMSCHAPv2 = 1051,

        /// <summary>
        /// State representing whether a warm reset requires reconnection or not.
        /// </summary>
        WarmResetRequiresReconnection = 1052,

        /// <summary>
        /// State representing whether product registration is supported or not.
        /// </summary>
        ProductRegistration = 1053,

        /// <summary>
        /// State representing whether the device supports Dynamic Composition Whiteboard or not.
        /// </summary>
        DynamicCompositionWhiteboard = 1054,
    }
}
