// Stand-in for the Wellelor back end: log-on, sessions, accounts, operators, profiles, store, legal texts
// and the usage logs.
using System;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace WellelorBackEnd
{
    public partial class WellelorApi
    {
        private void RegisterSessionPaths()
        {
            On<LoginRequest>("Login", (r, _) => new LoginResponse { session = SessionProto(state.OpenSession(LogOn(r)), r.get_profile_list) }, false);
            On<LoginRefreshRequest>("LoginRefresh", (r, _) =>
            {
                // An expired session may still be renewed; one that ended (log-off) may not.
                if (!state.Sessions.Remove(r.session_token, out var old))
                {
                    throw new ApiError("InvalidSessionToken", "The session has ended");
                }
                return new LoginRefreshResponse { session = SessionProto(state.OpenSession(old.Account, old.ProfileId), r.get_profile_list) };
            }, false);
            On<LogSessionEndRequest>("LogSessionEnd", (r, _) =>
            {
                state.Sessions.Remove(r.session_token);
                return new LogSessionEndResponse();
            }, false);
            On<LogoutOAuthRequest>("LogoutOAuth", (r, s) =>
            {
                if (s.Account.OperatorId == r.operator_id)
                {
                    s.Account.OperatorId = "op-cyrodor";
                    s.Account.SubscriptionType = GSubscriptionType.Enum.none;
                }
                return new LogoutOAuthResponse();
            });
            On<ApproveAgreementsRequest>("ApproveAgreements", (r, s) =>
            {
                s.Account.AgreementsApproved = true;
                return new ApproveAgreementsResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<SendMarketingCommunicationPreferencesRequest>("SendMarketingCommunicationPreferences", (r, s) =>
            {
                foreach (var info in r.marketing_mailing_list_subcription_info)
                {
                    s.Account.MailingLists[info.marketing_mailing_list_name] = info.isSubscribed;
                }
                return new SendMarketingCommunicationPreferencesResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<UserForgotPasswordRequest>("UserForgotPassword", (r, _) =>
            {
                var account = state.FindAccount(r.username) ?? throw new ApiError("InvalidUserId", "No account for " + r.username);
                state.PasswordResets.Add(account.LoginKey);
                return new UserForgotPasswordResponse();
            }, false);
            On<GetCommunicationPreferenceCenterUrlRequest>("GetCommunicationPreferenceCenterUrl", (r, s) => new GetCommunicationPreferenceCenterUrlResponse
            {
                communication_preference_center_url = "https://preferences.example/" + s.Account.Id + "?back=" + Uri.EscapeDataString(r.back_url),
            });
            On<GuestUpgradeToUserPassRequest>("GuestUpgradeToUserPass", (r, s) =>
            {
                Upgrade(s, r.user_name, GLoginType.Enum.user_name_password).Password = r.password;
                return new GuestUpgradeToUserPassResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<GuestUpgradeToFacebookRequest>("GuestUpgradeToFacebook", (r, s) =>
            {
                Upgrade(s, "facebook:" + r.access_token, GLoginType.Enum.facebook);
                return new GuestUpgradeToFacebookResponse { session = SessionProto(s, r.get_profile_list), account_action = "upgraded" };
            });
            On<GuestUpgradeToAppleRequest>("GuestUpgradeToApple", (r, s) =>
            {
                Upgrade(s, "apple:" + r.access_token, GLoginType.Enum.apple);
                return new GuestUpgradeToAppleResponse { session = SessionProto(s, r.get_profile_list), account_action = "upgraded" };
            });
            On<LinkAccountRequest>("LinkAccount", (r, s) =>
            {
                Link(s.Account, r);
                return new LinkAccountResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<StartGracePeriodRequest>("StartGracePeriod", (r, s) =>
            {
                if (s.Account.GracePeriodUsed)
                {
                    throw new ApiError("MaxGracePeriodUsed", "The grace period was already used");
                }
                s.Account.GracePeriodUsed = true;
                s.Account.OperatorId = RequireOperator(r.operator_id).Id;
                SetPlan(s.Account, GSubscriptionPlan.Enum.premium, GSubscriptionType.Enum.grace_period);
                return new StartGracePeriodResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<StartCyrodorTrialRequest>("StartCyrodorTrial", (r, s) =>
            {
                if (s.Account.TrialEnd != null || s.Account.Plan == GSubscriptionPlan.Enum.premium)
                {
                    throw new ApiError("CannotStartTrial", "A trial can't be started for this account");
                }
                s.Account.TrialEnd = DateTime.UtcNow.AddSeconds(Catalog.Products.Subscriptions[0].TrialSec);
                SetPlan(s.Account, GSubscriptionPlan.Enum.premium_trial, GSubscriptionType.Enum.cyrodor_trial);
                return new StartCyrodorTrialResponse { session = SessionProto(s, r.get_profile_list) };
            });

            On<GetOperatorListRequest>("GetOperatorList", (r, _) =>
            {
                var reply = new GetOperatorListResponse();
                reply.@operator.AddRange(Catalog.Operators.Where(o => o.Visible && (string.IsNullOrEmpty(r.language_code) || o.Languages.Contains(r.language_code))).Select(OperatorProto));
                reply.top_operator_id.AddRange(Catalog.TopOperators);
                return reply;
            }, false);
            On<GetOperatorRequest>("GetOperator", (r, _) => new GetOperatorResponse { @operator = OperatorProto(RequireOperator(r.operator_id)) }, false);
            On<GetOperatorWithSessionRequest>("GetOperatorWithSession", (r, s) => new GetOperatorWithSessionResponse { @operator = OperatorProto(RequireOperator(s.Account.OperatorId)) });
            On<GetAutoDetectedOperatorsRequest>("GetAutoDetectedOperators", (r, _) =>
            {
                var reply = new GetAutoDetectedOperatorsResponse();
                reply.@operator.AddRange(Catalog.Operators.Where(o => o.Networks.Contains(r.mobile_network_name)).Select(OperatorProto));
                return reply;
            }, false);
            On<AuthenticateDeviceQrCodeRequest>("AuthenticateDeviceQrCode", (r, s) =>
            {
                if (!Catalog.PairingCodes.ContainsKey(r.qr_code))
                {
                    throw new ApiError("InvalidPairingCode", "Unknown code " + r.qr_code);
                }
                return new AuthenticateDeviceQrCodeResponse();
            });

            On<GetProfileListRequest>("GetProfileList", (r, s) => new GetProfileListResponse { profile_list = ProfileList(s) });
            On<CreateProfileRequest>("CreateProfile", (r, s) =>
            {
                var account = s.Account;
                if (account.Profiles.Count >= Catalog.MaxProfiles)
                {
                    throw new ApiError("MaxNumberProfileReached", "No more profiles allowed");
                }
                account.ProfileCounter++;
                account.Profiles.Add(new Profile { Id = account.Id + "-p" + account.ProfileCounter, Name = "Profile " + account.ProfileCounter });
                return new CreateProfileResponse { profile_list = ProfileList(s) };
            });
            On<DeleteProfileRequest>("DeleteProfile", (r, s) =>
            {
                var profile = RequireProfile(s, r.profile_version_id);
                if (profile.Id == s.Account.PermanentProfileId)
                {
                    throw new ApiError("AccessDenied", "The permanent profile can't be deleted");
                }
                s.Account.Profiles.Remove(profile);
                foreach (var other in state.Sessions.Values.Where(x => x.Account == s.Account && x.ProfileId == profile.Id))
                {
                    other.ProfileId = s.Account.PermanentProfileId;
                    other.ResponseFlag = GResponseFlag.Enum.current_profile_deleted;
                }
                return new DeleteProfileResponse { session = SessionProto(s) };
            });
            On<ResetProfileRequest>("ResetProfile", (r, s) =>
            {
                var profile = RequireProfile(s, r.profile_version_id);
                profile.Likes.Clear();
                profile.History.Clear();
                profile.Mixes.Clear();
                profile.Settings.Clear();
                profile.Version++;
                if (s.ProfileId == profile.Id)
                {
                    s.ResponseFlag = GResponseFlag.Enum.current_profile_reset;
                }
                return new ResetProfileResponse { session = SessionProto(s) };
            });
            On<SelectPermanentProfileRequest>("SelectPermanentProfile", (r, s) =>
            {
                s.Account.PermanentProfileId = RequireProfile(s, r.profile_version_id).Id;
                return new SelectPermanentProfileResponse { session = SessionProto(s, r.get_profile_list) };
            });
            On<SwitchProfileRequest>("SwitchProfile", (r, s) =>
            {
                s.ProfileId = RequireProfile(s, r.profile_version_id).Id;
                return new SwitchProfileResponse { session = SessionProto(s) };
            });
            On<UpdateProfileRequest>("UpdateProfile", (r, s) =>
            {
                var profile = RequireProfile(s, r.profile_version_id);
                if (r.ShouldSerializeprofile_name())
                {
                    profile.Name = r.profile_name;
                }
                foreach (var setting in r.user_setting)
                {
                    profile.Settings[setting.key] = setting.key_value;
                }
                profile.Version++;
                return new UpdateProfileResponse { profile = ProfileProto(s.Account, profile) };
            });

            On<GetStoreAvailabilityRequest>("GetStoreAvailability", (r, _) => new GetStoreAvailabilityResponse { is_available = Catalog.Stores.Contains(r.store.ToString()) }, false);
            On<GetStoreAvailableProductsWithTrialsRequest>("GetStoreAvailableProductsWithTrials", (r, s) =>
            {
                var reply = new GetStoreAvailableProductswithTrialsResponse();
                if (!Catalog.Stores.Contains(r.store.ToString()))
                {
                    return reply;
                }
                var trialAllowed = s.Account.TrialEnd == null;
                reply.subscription_product.AddRange(Catalog.Products.Subscriptions.Select(p => new AvailableProduct
                {
                    product_name = p.Id,
                    duration_in_sec = p.DurationSec,
                    is_trial = trialAllowed && p.TrialSec > 0,
                    trial_duration_in_sec = trialAllowed ? p.TrialSec : 0,
                    subscription_url = p.Url,
                }));
                reply.purchase_product.AddRange(Catalog.Products.Purchases.Where(p => !s.Account.Purchases.Contains(p.Id)).Select(p => new AvailableProduct { product_name = p.Id }));
                return reply;
            });
            On<GetStoreAccountRequest>("GetStoreAccount", (r, s) =>
            {
                var reply = new GetStoreAccountResponse { store_account = new GStoreAccount() };
                if (r.store == GStore.Enum.Recurly)
                {
                    var url = "https://billing.example/accounts/" + s.Account.Id;
                    reply.store_account.recurly_account = new GRecurlyAccount { edit_account_url = url, edit_billing_info_url = url + "/billing", view_invoices_url = url + "/invoices" };
                }
                return reply;
            });
            On<CreateStoreSubscriptionRequest>("CreateStoreSubscription", (r, s) =>
            {
                // A receipt is valid when it names a catalog product and (for Play) carries a signature.
                var receipt = r.play_store_parameters?.purchase_data ?? r.app_store_parameters?.purchase_data ?? "";
                var product = Catalog.Products.Subscriptions.Concat(Catalog.Products.Purchases).FirstOrDefault(p => receipt.Contains(p.Id));
                if (product == null || (r.play_store_parameters != null && string.IsNullOrEmpty(r.play_store_parameters.signature)))
                {
                    throw new ApiError("InvalidReceipt", "The receipt names no product or is unsigned");
                }
                s.Account.Purchases.Add(product.Id);
                SetPlan(s.Account, GSubscriptionPlan.Enum.premium, r.play_store_parameters != null ? GSubscriptionType.Enum.play_store : GSubscriptionType.Enum.app_store);
                return new CreateStoreSubscriptionResponse { session = SessionProto(s, r.get_profile_list) };
            });

            On<GetTermsAndConditionsRequest>("GetTermsAndConditions", (r, s) => new GetTermsAndConditionsResponse { content = Catalog.Legal.Terms });
            On<GetTermsAndConditionsWithoutSessionRequest>("GetTermsAndConditionsWithoutSession", (r, _) => new GetTermsAndConditionsResponse { content = Catalog.Legal.Terms }, false);
            On<GetPrivacyPolicyRequest>("GetPrivacyPolicy", (r, s) => new GetPrivacyPolicyResponse { content = Catalog.Legal.Privacy });
            On<GetPrivacyPolicyWithoutSessionRequest>("GetPrivacyPolicyWithoutSession", (r, _) => new GetPrivacyPolicyResponse { content = Catalog.Legal.Privacy }, false);
            On<GetContactUsCategoriesRequest>("GetContactUsCategories", (r, s) =>
            {
                var reply = new GetContactUsCategoriesResponse();
                reply.category.AddRange(Catalog.ContactUs.Select(c => new GContactUsCategory { key = c.Key, text = c.Text }));
                return reply;
            });
            On<ContactUsRequest>("ContactUs", (r, s) =>
            {
                if (Catalog.ContactUs.All(c => c.Key != r.category_key))
                {
                    throw new ApiError("BadParameter", "Unknown category " + r.category_key);
                }
                state.ContactMessages.Add(r);
                return new ContactUsResponse();
            });

            On<LogNavigationEventRequest>("LogNavigationEvent", (r, s) =>
            {
                state.NavigationEvents.AddRange(r.log_item);
                return new LogNavigationEventResponse();
            });
            On<LogNavigationEventBeforeSessionRequest>("LogNavigationEventBeforeSession", (r, _) =>
            {
                state.NavigationEvents.AddRange(r.log_item);
                return new LogNavigationEventResponse();
            }, false);
            On<LogPlayEventsRequest>("LogPlayEvents", (r, s) =>
            {
                state.PlayEvents.AddRange(r.song_play_log_events);
                return new LogPlayEventsResponse();
            });
        }

        /// <summary>The account a log-on names, created where the log-on mode creates one.</summary>
        private Account LogOn(LoginRequest r)
        {
            if (r.user_pass_parameters != null || r.business_username_password_login_parameters != null)
            {
                var username = r.user_pass_parameters?.username ?? r.business_username_password_login_parameters.username;
                var password = r.user_pass_parameters?.password ?? r.business_username_password_login_parameters.password;
                var account = state.FindAccount(username);
                if (account == null || account.Password != password)
                {
                    throw new ApiError("InvalidCredentials", "Wrong user name or password");
                }
                return account;
            }
            if (r.user_pass_create_parameters != null)
            {
                var create = r.user_pass_create_parameters;
                if (state.FindAccount(create.username) != null)
                {
                    throw new ApiError("UserNameAlreadyExists", create.username + " is taken");
                }
                var account = state.NewAccount(create.username, GLoginType.Enum.user_name_password);
                account.Password = create.password;
                account.Email = create.email;
                SetPlan(account, GSubscriptionPlan.Enum.basic, GSubscriptionType.Enum.none);
                return account;
            }
            var (key, type) = r.guest_mode_login_parameters != null ? ("guest:" + r.guest_mode_login_parameters.unique_guest_id, GLoginType.Enum.guest_mode)
                : r.facebook_parameters != null ? ("facebook:" + r.facebook_parameters.access_token, GLoginType.Enum.facebook)
                : r.apple_parameters != null ? ("apple:" + r.apple_parameters.authorization_code, GLoginType.Enum.apple)
                : r.pin_code_login_parameters != null ? ("pin:" + PairedOperator(r.pin_code_login_parameters.pin_code), GLoginType.Enum.guest_mode)
                : r.user_device_login_parameters != null ? ("device:" + r.device_id, GLoginType.Enum.guest_mode)
                : throw new ApiError("UnsupportedLogOnMode", "The request names no log-on mode");
            var found = state.FindAccount(key);
            if (found == null)
            {
                found = state.NewAccount(key, type);
                found.AgreementsApproved = type == GLoginType.Enum.guest_mode;
                if (type != GLoginType.Enum.guest_mode)
                {
                    SetPlan(found, GSubscriptionPlan.Enum.basic, GSubscriptionType.Enum.none);
                }
            }
            if (r.pin_code_login_parameters != null)
            {
                // A pin code pairs the account with its operator as linking with the same code does.
                Link(found, new LinkAccountRequest { pairing_code_login_parameters = new GPairingCodeLoginParameters { pairing_code = r.pin_code_login_parameters.pin_code } });
            }
            return found;
        }

        private string PairedOperator(string code) => Catalog.PairingCodes.TryGetValue(code ?? "", out var op) ? op : throw new ApiError("InvalidPairingCode", "Unknown code " + code);

        private Account Upgrade(Session session, string loginKey, GLoginType.Enum type)
        {
            var account = session.Account;
            if (account.LoginType != GLoginType.Enum.guest_mode)
            {
                throw new ApiError("BadParameter", "Only a guest account can be upgraded");
            }
            if (state.FindAccount(loginKey) != null)
            {
                throw new ApiError("UserNameAlreadyExists", loginKey + " is taken");
            }
            account.LoginKey = loginKey;
            account.LoginType = type;
            SetPlan(account, GSubscriptionPlan.Enum.basic, GSubscriptionType.Enum.none);
            return account;
        }

        private void Link(Account account, LinkAccountRequest r)
        {
            if (r.free_mode_login_parameters != null)
            {
                account.OperatorId = "op-cyrodor";
                SetPlan(account, GSubscriptionPlan.Enum.basic, GSubscriptionType.Enum.none);
                return;
            }
            if (r.pairing_code_login_parameters != null)
            {
                account.OperatorId = PairedOperator(r.pairing_code_login_parameters.pairing_code);
                SetPlan(account, GSubscriptionPlan.Enum.premium, GSubscriptionType.Enum.operator_device);
                return;
            }
            if (r.watermark_parameters != null && string.IsNullOrEmpty(r.watermark_parameters.watermark))
            {
                throw new ApiError("WatermarkMismatch", "No watermark was heard");
            }
            if (r.sso_parameters != null && string.IsNullOrEmpty(r.sso_parameters.token_value))
            {
                throw new ApiError("InvalidOperatorToken", "The operator token is empty");
            }
            var operatorId = r.sso_parameters?.operator_id ?? r.watermark_parameters?.operator_id ?? r.pre_authorized_login_parameters?.operator_id
                ?? throw new ApiError("UnsupportedLogOnMode", "The request names no link mode");
            account.OperatorId = RequireOperator(operatorId).Id;
            SetPlan(account, GSubscriptionPlan.Enum.premium, r.sso_parameters != null ? GSubscriptionType.Enum.operator_sso
                : r.watermark_parameters != null ? GSubscriptionType.Enum.watermark : GSubscriptionType.Enum.preauthorized);
        }

        private static void SetPlan(Account account, GSubscriptionPlan.Enum plan, GSubscriptionType.Enum type)
        {
            if (account.Plan != plan)
            {
                account.PreviousPlan = account.Plan;
            }
            account.Plan = plan;
            account.SubscriptionType = type;
        }

        private Operator RequireOperator(string id) => Catalog.Operators.FirstOrDefault(o => o.Id == id) ?? throw new ApiError("BadParameter", "No operator " + id);

        private GOperator OperatorProto(Operator op)
        {
            var proto = new GOperator
            {
                id = op.Id,
                name = op.Name,
                visible = op.Visible,
                is_cyrodor_operator = op.Cyrodor,
                cyrodor_account_needed = op.Cyrodor,
                service_available = true,
                channel_count = Catalog.Channels.Count,
                genre_count = Catalog.Genres.Count,
            };
            proto.language.AddRange(op.Languages);
            proto.login_mode.AddRange(op.LoginModes.Select(Enum.Parse<GLoginMode.Enum>));
            proto.logo.Add(Image(GDataOption.Enum.operator_logo_medium, MediaBase + "img/operators/" + op.Id + ".png"));
            if (op.LoginUrl != null)
            {
                proto.login_url_with_redirect = op.LoginUrl;
                proto.login_redirect_token_param_name = op.RedirectTokenParam;
            }
            return proto;
        }
    }
}
