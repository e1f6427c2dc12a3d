namespace Communication.Wellelor
{
    /// <summary>
    /// It is an error pertaining to the server.
    /// It does not cover all posible client-side errors.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// User does not have the right reserved for this call. For example, 
        /// a user that is not a meta data manager is attempting to modify the meta data.
        /// </summary>
        AccessDenied,

        /// <summary>
        /// Account has been marked as unlinked.
        /// </summary>
        AccountUnlinked,

        /// <summary>
        /// A previously redeemed pairing code.
        /// </summary>
        AlreadyRedeemedPairingCode,

        /// <summary>
        /// Invalid Purchase receipt.
        /// </summary>
        AppStoreReceiptSubscriptionExpired, // "AppStoreReceiptSubscriptionExpired" was used only in the iPhone app to check if the receive was valid, but was never used in the server itself.

        /// <summary>
        /// A parameter of the call is invalid. This could also imply that the call is not implemented and there must be a new production within due time.
        /// </summary>
        BadParameter,

        /// <summary>
        /// It is not allowed to make an Internet call now. This happens when the app is a free trial and it has expired.
        /// </summary>
        CallNotAllowed,

        /// <summary>
        /// Audio can only be played when connected to a wifi network.
        /// Deprecated, can't think of a reason of using that...
        /// </summary>
        CannotPlayAudioWifiOnly,

        /// <summary>
        /// It is not possible to start the trial period.
        /// </summary>
        CannotStartTrial,

        /// <summary>
        /// The player was unable to verify the payment on the iTunes service. 
        /// This could be due to a bad receipt or the receipt being used by another profile. 
        /// Please try again or try to verify the payment manually with the verifyReceipt call.
        /// </summary>
        CannotValidateWithOperator,

        /// <summary>
        /// The concert that the player is trying to play is missing the content (MP3) files.
        /// </summary>
        ConcertMediafileAbsent,

        /// <summary>
        /// The concert that the player is trying to play has unsupported license.
        /// </summary>
        ConcertNotLicensed,

        /// <summary>
        /// If the current profile Id was deleted by setProfileName, this error indicates that the client has to re-initialize a new session.
        /// </summary>
        CurrentProfileIdWasDeleted,

        /// <summary>
        /// If the current profile ID was reset, via the people identity merge stored procedure, this error indicates that the client has to re-initialize a new session.
        /// </summary>
        CurrentProfileIdWasReset,

        /// <summary>
        /// A device could not be found. This can typically happen when the call getDeviceInfo is made with an invalid model ID.
        /// </summary>
        DeviceNotFound,

        /// <summary>
        /// This operation was throttle by DynamoDB, server is too busy, client should retry operation later
        /// </summary>
        DynamoDbLowThroughput,

        /// <summary>
        /// A previously redeemed pairing code has expired.
        /// </summary>
        ExpiredPairingCode,

        /// <summary>
        /// The secured token that has been provided is invalid because it has expired.
        /// </summary>
        ExpiredSecuredToken,

        /// <summary>
        /// While the data was valid for a Facebook registration, Facebook itself returned an error, meaning that the account is invalid.
        /// </summary>
        FacebookAccountNotValid,

        /// <summary>
        /// A technical problem happened while contacting Facebook to do the registration.
        /// </summary>
        FacebookCommunication,

        /// <summary>
        /// The user already used it's free trial before.
        /// </summary>
        HasBeenUsedInPreviousSubscription,

        /// <summary>
        /// Http request to communicate with the server failed for an unknown reason.
        /// </summary>
        HttpRequestFailed,

        /// <summary>
        /// Http request to the server timeout.
        /// </summary>
        HttpTimeout,

        /// <summary>
        /// When a user with the subscription plan "FullYear":true tries unlock a lifetime price, we
        /// return this error
        /// </summary>
        IncompatibleSubscriptionPlan,

        /// <summary>
        /// Invalid id for a channel.
        /// </summary>
        InvalidChannelId,

        /// <summary>
        /// Invalid credentials.
        /// </summary>
        InvalidCredentials,

        /// <summary>
        /// The email (or username) is invalid.
        /// </summary>
        InvalidEmail,

        /// <summary>
        /// One or many mediaToken provided were invalid.
        /// </summary>
        InvalidMediaToken,

        /// <summary>
        /// The operator token specified in the command line is not found in the database. This will gives an error when setting the operator token or merging identities.
        /// </summary>
        InvalidOperatorToken,

        /// <summary>
        /// The pairing code is not found in the database.
        /// </summary>
        InvalidPairingCode,

        /// <summary>
        /// The specified password is not valid. This can occur when the user tries to replace an old password.
        /// </summary>
        InvalidPassword,

        /// <summary>
        /// The receipt provided from iTunes is invalid, incomplete or has expired.
        /// </summary>
        InvalidReceipt,

        /// <summary>
        /// The secured token that has been provided is invalid.
        /// </summary>
        InvalidSecuredToken,

        /// <summary>
        /// The session being used is not valid. This could happen when, for example, a meta server crashes and restarts.
        /// </summary>
        InvalidSessionToken,

        /// <summary>
        /// Invalid state update for a karaoke purchase order
        /// </summary>
        InvalidOrderState,

        /// <summary>
        /// A latus of Ginkgo Media Player has registered with an unknown serial number.
        /// </summary>
        InvalidSerialNumber,

        /// <summary>
        /// The user Id is not in the database. This can happen when making the setLoggedOnMode call.
        /// </summary>
        InvalidUserId,

        /// <summary>
        /// A deprecated state: a legacy user has been merged with one of its profiles.
        /// </summary>
        LegacyUserAlreadyMerged,

        /// <summary>
        /// A deprecated state: A legacy user was not found for a setProfileName command with a legacy login mode and a server username.
        /// </summary>
        LegacyUserNotFound,

        /// <summary>
        /// The platform is down for maintenance.
        /// </summary>
        Maintenance,

        /// <summary>
        /// The maximum amount of grace period has been used today.
        /// </summary>
        MaxGracePeriodUsed,

        /// <summary>
        /// The maximum number of profiles attached to this user has been reached
        /// </summary>
        MaxNumberProfileReached,

        /// <summary>
        /// An error occured while communicating with the network. This could be from cellular or Wifi.
        /// </summary>
        NetworkError,

        /// <summary>
        /// No karaoke media (file) was found
        /// </summary>
        NoKaraokeMediaFound,

        /// <summary>
        /// Backend doesn't support the current user subscription plan
        /// </summary>
        NoSubscriptionPlan,

        /// <summary>
        /// If a channel doesn't contain any music, we return this error code.
        /// </summary>
        NotEnoughContentToPlayChannel,

        /// <summary>
        /// This operator does not offer this subscription plan.
        /// </summary>
        NotOfferedByOperator,

        /// <summary>
        /// The tune session doesn't exist. Previous session was canceled
        /// </summary>
        NoTuneSession,

        /// <summary>
        /// The client did not specify a username, did not specify a user Id or is not registered. The player usually sends back the command to register the player to the platform.
        /// </summary>
        NoValidSession,

        /// <summary>
        /// Promo Code does not match the original order content.
        /// </summary>
        OrderPromoMismatch,

        /// <summary>
        /// The server rejected the client because of its version.
        /// </summary>
        OutdatedClientVersion,

        /// <summary>
        /// Could not communicate properly with the payment service, i.e. the PayPal service
        /// </summary>
        PaymentServiceError,

        /// <summary>
        /// Could not communicate properly with the payment service, i.e. the PayPal service
        /// </summary>
        PayPalError,

        /// <summary>
        /// The new password is too long.
        /// </summary>
        PasswordLengthTooLong,

        /// <summary>
        /// The new password is to small
        /// </summary>
        PasswordLengthTooSmall,

        /// <summary>
        /// A user has exceeded the maximum length of his playlist's name which cannot exceed 30 characters
        /// </summary>
        PlaylistNameTooLong,

        /// <summary>
        /// We have a method parameter, ex A.K.A customerKey, which cannot be null.
        /// </summary>
        PremiumOnlyFeature,

        /// <summary>
        /// The given profile ID to attach on an user account isn't linked to an user.
        /// </summary>
        ProfileIdNotFound,

        /// <summary>
        /// The name of a profile exceed the maximum limit
        /// </summary>
        ProfileNameTooLong,

        /// <summary>
        /// A profile of a user is asked to be linked to an legacy identity without, linked to the user yet.
        /// </summary>
        ProfileAlreadyLinkedToSameIdentityType,

        /// <summary>
        /// Profile type already permanent
        /// </summary>
        ProfileAlreadyPermanent,

        /// <summary>
        /// When client call endUserSession without beeing connect as a profile tied to a legacy account.
        /// </summary>
        ProfileNotLinkedToIdentity,

        /// <summary>
        /// The promotion code has already been used.
        /// </summary>
        PromoCodeAlreadyUsed,

        /// <summary>
        /// The promotion code has expired.
        /// </summary>
        PromoCodeExpired,

        /// <summary>
        /// The promotion code is not registered on the platform. Please, verify the spelling.
        /// </summary>
        PromoCodeInvalid,

        /// <summary>
        /// The promotion code was marked as invalid by an admin
        /// </summary>
        PromoCodeMarkedAsInvalid,

        /// <summary>
        /// The maximum number of users using their promotion code to get a free trial is reached.
        /// </summary>
        PromoCodeMaxUserReached,

        /// <summary>
        /// The promotion code has never been used.
        /// </summary>
        PromoCodeUnused,

        /// <summary>
        /// The promotion code is not registered to that commerce category.
        /// </summary>
        PromoCodeWrongContext,

        /// <summary>
        /// The maximum number of tracks in favorites has been reached.
        /// </summary>
        ReachedFavoritesLimit,

        /// <summary>
        /// The user attempted to skip too many tracks in a station playlist.
        /// </summary>
        ReachedSkipLimit,

        /// <summary>
        /// The user has created too many Playlists.
        /// </summary>
        ReachedUserPlaylistLimit,

        /// <summary>
        /// The total number of favorite track in every playlist is limited to "userPlaylistEntriesLimit". Under normal circumstances, the client should limit the action sent to the server to not reach this limit.
        /// </summary>
        ReachedUserPlaylistEntriesLimit,

        /// <summary>
        /// The iTunes receipt is now expired.
        /// </summary>
        ReceiptExpired,

        /// <summary>
        /// Some iTunes receipt fields are missing.
        /// </summary>
        ReceiptIncomplete,

        /// <summary>
        /// Rovi denied access to metadata.
        /// </summary>
        RoviMetadataAccessDenied,

        /// <summary>
        /// The backend was unable to decode the provided token.
        /// </summary>
        SecuredTokenEncryption,

        /// <summary>
        /// The device model requested can't be found in the database.
        /// </summary>
        SmcModelNotFound,

        /// <summary>
        /// When doing setTunePosition with integer being too big. Old BossBridge error.
        /// </summary>
        SongPositionNotFound,

        /// <summary>
        /// Too many attempts to register failed.
        /// </summary>
        TooManyFailedAttempts,

        /// <summary>
        /// When a profile tries to set login mode with the same token twice.
        /// </summary>
        TooManyOpenSessions,

        /// <summary>
        /// Channel lineup is empty for this channel, for the current plan.
        /// </summary>
        TrackLineupEmpty,

        /// <summary>
        /// The trial period has expired.
        /// </summary>
        TrialPeriodExpired,

        /// <summary>
        /// When a user unlinked his master account, current trial or free trial is reset.
        /// </summary>
        TrialUnlinked,

        /// <summary>
        /// The server was unable to send an email.
        /// </summary>
        UnableToSendEmail,

        /// <summary>
        /// The server was unable to send a share.
        /// </summary>
        UnableToShare,

        /// <summary>
        /// The client called a function that was not yet implemented. This might happen when client are pushed in production before the server.
        /// </summary>
        UnimplementedFunctionality,

        /// <summary>
        /// An unknown error occurred.
        /// </summary>
        UnknownError,

        /// <summary>
        /// The server might return this error without filling in any additional information.
        /// </summary>
        Unspecified,

        /// <summary>
        /// The user is trying to login with an unsupported mode.
        /// </summary>
        UnsupportedLogOnMode,

        /// <summary>
        /// In the merge identity procedure, we are merging 2 users with different commerce category.
        /// </summary>
        UnsupportedProduct,

        /// <summary>
        /// The user is already registered on the platform.
        /// </summary>
        UserAlreadyExists,

        /// <summary>
        /// User has been marked as deactivated or deleted. Serious decision has been made about this user.
        /// </summary>
        UserDeactivated,

        /// <summary>
        /// The username is already in the system.
        /// </summary>
        UserNameAlreadyExists,

        /// <summary>
        /// Profile has not been logged in.
        /// </summary>
        UserNotLoggedOn,

        /// <summary>
        /// The concert that the player is trying to play is missing the video (mp4) files.
        /// </summary>
        VideoMediafileAbsent,

        /// <summary>
        /// The video that the player is trying to play has unsupported license.
        /// </summary>
        VideoNotLicensed,

        /// <summary>
        /// The client asked for a video playlist, but the playlist was empty.
        /// </summary>
        VideoPlaylistEmpty,

        /// <summary>
        /// The client asked to modify a video playlist, but the playlist was modified in the meantime and the operation is no longuer consistent.
        /// </summary>
        VideoPlaylistModified,

        /// <summary>
        /// Watermark does not match what is expected. It is probably not the watermark of the current track.
        /// </summary>
        WatermarkMismatch,

        /// <summary>
        /// Audio watermarksing is not available for the current track, the client should use the alternate method.
        /// </summary>
        WatermarkNotAvailable,

        /// <summary>
        /// Audio watermarking is a client fonctionality which is not supported on all clients.
        /// </summary>
        WatermarkNotSupportedUseAlternateMethod,

        /// <summary>
        /// Activation code already exists in the Activation code table.
        /// </summary>
        ActivationCodeAlreadyExists,

        /// <summary>
        /// Activation code has not been used.
        /// </summary>
        ActivationCodeUnused,

        /// <summary>
        /// Activation code does not match any idenitifer.
        /// </summary>
        ActivationCodeNotFound,

        /// <summary>
        /// Code consumption data is required if a code is required
        /// </summary>
        CodeConsumptionDataNotFound,

        /// <summary>
        /// Code consumption data does not match the code requirement
        /// </summary>
        CodeConsumptionDataMismatch,

        /// <summary>
        /// The user may not select a mix channel type with zero channels currently in the mix.
        /// </summary>
        EmptyMixChannel,

        /// <summary>
        /// A communication problem with Amazon service - most likely only a temporary problem.
        /// </summary>
        AmazonCommunication,

        /// <summary>
        /// Amazon indicated to us that this set of credentials are not valid.
        /// </summary>
        AmazonAccountNotValid,

        /// <summary>
        /// System is unable to determine which client side method to parse the JSON into.
        /// </summary>        
        AmazonContentParsingFailure,

        /// <summary>
        /// The clientid from amazon, typically used by Facebook, is not supported for that 
        /// application.
        /// </summary>
        AmazonClientIdNotSupportedForProduct,

        /// <summary>
        /// The access token is not valid, most likely because the user account was not properly 
        /// registered and linked on the amazon SDK side.
        /// </summary>
        AmazonInvalidAccessToken,

        /// <summary>
        /// Is returned when this method is called with an account id that the client does not 
        /// have access to or is no longer known to Amazon.
        /// </summary>
        AmazonAccountNotFound,

        /// <summary>
        /// isForceErrorDuplicateId is activated
        /// </summary>
        ErrorDuplicateId,

        /// <summary>
        /// Not enough channels of the requested type to fill the mix
        /// </summary>
        NotEnoughChannels,

        /// <summary>
        /// Cannot generate the mix for some reason (generic backend error)
        /// </summary>
        CannotGenerateMix,

        /// <summary>
        /// In this case, there is greater than Config::get('wellelor.MaxNumOfChannelsInMix') number of channels
        /// </summary>
        TooManyChannels,

        /// <summary>
        /// An invalid category was selected
        /// </summary>
        InvalidCategoryOption,

        /// <summary>
        /// We couldn't find any Karaoke language for the language option the user selected
        /// We return this error if we have no tracks left to inject in a party mix and the user
        /// didn't select any chart.
        /// </summary>
        NoLanguageForOption,

        /// <summary>
        /// A payment service user account could not be found. For example, when attempting to retrieve a customer
        /// from PayPal Vault, and the customer ID stored in Wellelor is not valid with PayPal.
        /// This may also be used to notify that the customer is not valid at the the payment service level.
        /// </summary>
        StoreAccountNotFound,

        /// <summary>
        /// This is returned when generating a karaoke pack cover failed for some reason
        /// </summary>
        GeneratingCover,

        /// <summary>
        /// A request to the server requested a feature that is not supported.
        /// </summary>
        UnsupportedFeature,

        /// <summary>
        /// This promo code is cannot be used as an exchange for a trial, for instance
        /// Exchange promo codes can only be used as exchange.
        /// </summary>
        PromoCodeUnusable,

        /// <summary>
        /// Members have no explicit values, so adding a member anywhere but at the end renumbers
        /// the ones after it.
        /// </summary>
        RadioService,

        /// <summary>
        /// Returns 502 - bad gateway
        /// </summary>
        BadGateway,

        /// <summary>
        /// Returns 503 - service unavailable
        /// </summary>
        ServiceUnavailable,

        /// <summary>
        /// This error will be returned when social login does not return any e-mail when adding
        /// a new record on user.
        /// </summary>
        SocialLoginMissingEmail,

        /// <summary>
        /// Invalid Authentication token provided by apple
        /// </summary>
        AppleInvalidAccessToken,

        /// <summary>
        /// An associated Apple account could not be found
        /// </summary>
        AppleAccountNotValid,

        /// <summary>
        /// An error occurred while communicating with Apple authentication tokens
        /// </summary>
        AppleCommunication,
        
        /// <summary>
        /// The app failed to establish a secure connection to the backend due to insufficient, expired or invalid certificates for mTLS
        /// </summary>
        SSLError,
        
        /// <summary>
        /// Special error code for code workflows to display a maintenance message.
        /// </summary>
        MaintenanceMessage,

        /// <summary>
        /// Client-side outcomes, as opposed to server errors.
        /// </summary>
        TuneError,

        WasCanceled,
        
        DoubleSubmit,

        /// <summary>Karaoke availability is unlicensed</summary>
        KaraokeNotLicensed,

        ListeningModeChanged,

        InvalidOAuthAccessToken,

        /// <summary>
        /// Artificial client error indicating music stopped. It implies a request to load the next track failed and resulted in the user hearing dead air. 
        /// </summary>
        MusicStopped,

        UnendingProfileDeleted,
        UnendingProfileReset,
        WellelorMarkedForDeletion,
        WellelorProfilesMarkedForDeletion,
        WellelorAccountMarkedForDeletion,
        NetworkUnavailable,
        NetworkSslCertificateException,
        GenericException,
        ExpiredSession,
        InvalidSession,
        MidiaServerDown,
        MidiaHasNoData,
        NoData
    }
}
