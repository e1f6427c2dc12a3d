/*
 * Converts an operator message into a Provider model. Plain fields are copied first so that the
 * error-context callbacks, which read model.Id and model.Name, can name the provider. Logos,
 * backgrounds and pre-authorized offers are each parsed through
 * ParserExtension.CatchUriParseException and stored under their image Id. Optional values are
 * copied only when present or specified, and one of them falls back to a default.
 */
using System;
using System.Globalization;
using System.Linq;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class Provider
    {
        public virtual Communication.Wellelor.Model.Provider Parse(GOperator proto)
        {
            var model = new Communication.Wellelor.Model.Provider()
            {
                Id = proto.id,
                Name = proto.name,
                GenreCount = proto.genre_count,
                ChannelCount = proto.channel_count
            };

            // A null or empty string leaves LogOnUrl, and likewise RedirectTokenName below, at its
            // initial value.
            if (!string.IsNullOrEmpty(proto.login_url_with_redirect))
            {
                model.LogOnUrl = proto.login_url_with_redirect;
            }

            if (!string.IsNullOrEmpty(proto.login_redirect_token_param_name))
            {
                model.RedirectTokenName = proto.login_redirect_token_param_name;
            }

            // The Select is lazy, so each logo is parsed, and any wrapped URI error is raised,
            // only as this loop reaches it.
            foreach (var image in proto.logo.Select((gImage) =>
                ParserExtension.CatchUriParseException(
                    gImage.uri,
                    (param) => "\nAdditional Infos : " +
                               "Uri " + param + " for Logo " +
                               "of Provider Id " + model.Id + ", " +
                               "Name = " + model.Name + " ",
                    () =>
                        new Image().Parse(gImage))))
            {
                // Resolving "?version=" plus the local date as yyyy-MM-dd against the logo URI
                // replaces its query but keeps its path, so the URL changes once a day. This step
                // needs a non-null Uri, which Image.Parse sets only for a non-empty uri.
                image.Uri = new Uri(image.Uri, "?version=" + DateTime.Now.ToString("yyyy-MM-dd"));
                model.Logos.Add(image.Id, image);
            }

            foreach (var image in proto.operator_backgrounds.Select((gImage) =>
                ParserExtension.CatchUriParseException(
                    gImage.uri,
                    (param) => "\nAdditional Infos : " +
                               "Uri " + param + " for Background " +
                               "of Provider Id " + model.Id + ", " +
                               "Name = " + model.Name + " ",
                    () =>
                        new Image().Parse(gImage))))
            {
                model.Backgrounds.Add(image.Id, image);
            }

            foreach (var pao in proto.pre_authorized_offers_with_details.Select((gPreauthorizedOfferImageWithDetails) =>
                ParserExtension.CatchUriParseException(
                    gPreauthorizedOfferImageWithDetails.image.uri,
                    (param) => "\nAdditional Infos : " +
                               "Uri " + param + " for Preauthorized Offer Image With Details " +
                               "for Provider Id " + model.Id + ", " +
                               "Name = " + model.Name + " ",
                    () =>
                        new PreAuthorizedOffer().Parse(gPreauthorizedOfferImageWithDetails))))
            {
                // Offers are keyed by the Id of their image, which PreAuthorizedOffer.Parse copies
                // from the image's data option.
                model.PreauthorizedOffersWithDetails.Add(pao.Id, pao);
            }

            model.ServiceAvailable = proto.service_available;
            if (!string.IsNullOrEmpty(proto.service_start_date))
            {
                // The start date text is parsed with the invariant culture, and only when it is
                // non-empty.
                model.ServiceStartDate = Convert.ToDateTime(proto.service_start_date, CultureInfo.InvariantCulture);
            }

            model.Visible = proto.visible;
            // Languages are copied as raw strings, while login modes are mapped through
            // ProtobufUtil.
            foreach (string protoLang in proto.language)
            {
                model.Languages.Add(protoLang);
            }

            foreach (var loginMode in proto.login_mode)
            {
                model.LogOnModes.Add(Communication.Wellelor.Request.ProtobufUtil.ToWellelorLogOnMode(loginMode));
            }

            model.IsCyrodor = proto.is_cyrodor_operator;
            model.CyrodorAccountRequired = proto.cyrodor_account_needed;

            if (proto.watermark_authentication_messageSpecified)
            {
                model.WatermarkAuthenticationMessage = proto.watermark_authentication_message;
            }

            if (proto.has_select_other_provider_buttonSpecified)
            {
                model.CanSelectOtherProvider = proto.has_select_other_provider_button;
            }

            if (proto.splash_screen != null)
            {
                // The wrapper gets the splash image uri for its error message, while
                // ProviderSplashScreen.Parse builds the whole screen.
                model.SplashScreen = ParserExtension.CatchUriParseException(
                    proto.splash_screen.img.uri,
                    (param) => "\nAdditional Infos : " +
                               "Uri " + param + " for Splash Screen " +
                               "of Provider Id " + model.Id + ", " +
                               "Name = " + model.Name + " ",
                    () =>
                        new ProviderSplashScreen().Parse(proto.splash_screen));
            }

            // When the message does not specify it, authorize-later defaults to true, whereas
            // CanSelectOtherProvider above keeps its initial value when unspecified.
            if (proto.authorize_later_enabledSpecified)
            {
                model.AuthorizeLaterEnabled = proto.authorize_later_enabled;
            } else
            {
                model.AuthorizeLaterEnabled = true;
            }
            
            return model;
        }
    }
}
