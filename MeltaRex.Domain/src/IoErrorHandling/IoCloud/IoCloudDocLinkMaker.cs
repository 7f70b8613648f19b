/*
 * Builds an encrypted link that opens a document through an IoCloud web address. The constructor
 * reads the cloud address from cached system information and throws if it is blank. It then
 * gathers the document id, access token, input text, download flag and any user-defined property
 * values into URL parameters. Execute turns those parameters into a query string, encrypts it with
 * SECRET, URL-encodes the result as the key and appends it to an OpenWithUrlToken or OpenWithLogin
 * path. Until Execute runs, GetUrl and GetKey return null and GetHtmlLink returns an anchor with
 * an empty href.
 */
using System.Collections.Generic;
using ZendaRex.Helper.Conversion;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Security;
using ZendaRex.Helper.Web;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Domain.IoErrorHandling.IoCloud
{
    public class IoCloudDocLinkMaker
    {
        /// <summary>
        /// Key given to StringEncrypter to encrypt the query string of every link made by this
        /// class.
        /// </summary>
        public const string SECRET = "<LINK_ENCRYPTION_SECRET>";

        protected string _cloudAddress;
        private Doc _doc;
        protected string _email;

        protected string _password;
        private SessionBase _session;
        /// <summary>
        /// Filled once in the constructor; MakeUrl reads it every time Execute runs.
        /// </summary>
        protected List<KeyValuePair<string, object>> _urlParams;
        private string _input;
        private string _encodedKey;
        private bool _isDownload;
        private bool _useAccessTokenForAuth;
        private string _accessToken;

        private string _url;
        private string _linkName = "IoCloud Link";

        /// <summary>
        /// The cloud address is read first, so a missing address throws before any parameters are
        /// built.
        /// </summary>
        public IoCloudDocLinkMaker(SessionBase session, Doc doc, string linkName, string input, bool isDownload, bool useAccessTokenForAuth, string accessToken)
        {
            _accessToken = accessToken;
            _useAccessTokenForAuth = useAccessTokenForAuth;
            _session = session;
            _cloudAddress = GetCloudAdressFromSettings();
            _doc = doc;
            _linkName = linkName;
            _input = input;
            _isDownload = isDownload;
            // Must come last, because the parameter list reads _doc, _accessToken, _input and
            // _isDownload, which are all assigned above.
            _urlParams = GetUrlParamsSoAllCharsAccepted();
        }


        /// <summary>
        /// Defaults give a login-based link with empty input, no download flag and an empty access
        /// token.
        /// </summary>
        public IoCloudDocLinkMaker(SessionBase session, Doc doc)
            : this(session, doc, "IoCloud Link", "", false, false, "")
        {
        }

        public void Execute()
        {
            _url = MakeUrl();
        }

        public string GetUrl()
        {
            return _url;
        }

        public string GetKey()
        {
            return _encodedKey;
        }

        public string GetHtmlLink()
        {
            return "<p><a href='"+_url+"'>" + _linkName + "</a></p>";
        }

        private string MakeUrl()
        {
            // Guarantees exactly one separator before "external/". For example, "cloud" becomes
            // "cloud/". Because the field itself is updated, running Execute again adds no further
            // slash.
            if (!_cloudAddress.EndsWith("/")) _cloudAddress += "/";

            string dataInQueryString = WebHelper.GetRequestQueryStringFromUrlParams(_urlParams);
            var encrypter = new StringEncrypter(dataInQueryString, SECRET);
            encrypter.Encrypt();
            string encData = encrypter.GetEncryptedString();

            // URL-encoded so the encrypted text can sit in the key query value; GetKey returns
            // this same encoded value.
            _encodedKey = Conversion.UrlEncode(encData);
            string url = string.Empty;
            // Token-based links go to OpenWithUrlToken, and all others go to OpenWithLogin, which
            // carries the same key.
            if (_useAccessTokenForAuth)
            {
                url = _cloudAddress + string.Format("external/OpenWithUrlToken?key={0}", _encodedKey);
            }
            else
            {
                url = _cloudAddress + "external/OpenWithLogin?key=" + _encodedKey;
            }
            return url;
        }

        /// <summary>
        /// Collects user-defined values whose display names are not blank, keeping type ids and
        /// values in matching positions. For example, with props 5 ("A") and 9 (""), only 5 and "A"
        /// are kept. Each list is encoded as a Base64 comma-separated string and added as typeIds
        /// and values. If no property qualifies, neither parameter is added.
        /// </summary>
        protected static void AddEncodedUserDefinedPropValuesAsUrlParams(Doc docInfo, ZendaRexList<KeyValuePair<string, object>> urlParams)
        {
            var propTypeIds = new List<string>();
            var propValues = new List<string>();
            foreach (var propValueAndType in docInfo.PropValueAndTypeUserDefinedWithoutGroupOwner)
            {
                if (string.IsNullOrWhiteSpace(propValueAndType.Value_Display_Name)) continue;

                propValues.Add(propValueAndType.Value_Display_Name);
                propTypeIds.Add(propValueAndType.Property_Type_ID.ToString());
            }

            if (propTypeIds.Count == 0) return;
            
            var encodedIds = ConversionHelper.EncodeListToBase64CommaSeparatedString(propTypeIds);
            var encodedValues = ConversionHelper.EncodeListToBase64CommaSeparatedString(propValues);

            urlParams.Add(new KeyValuePair<string, object>("typeIds", encodedIds));
            urlParams.Add(new KeyValuePair<string, object>("values", encodedValues));
        }

        /// <summary>
        /// Parameters are added in a fixed order: docid, access_token, input, isdownload, then the
        /// optional typeIds and values. The whole set is later encrypted into one key.
        /// </summary>
        protected List<KeyValuePair<string, object>> GetUrlParamsSoAllCharsAccepted()
        {
            var urlParams = new ZendaRexList<KeyValuePair<string, object>>();

            urlParams.Add(new KeyValuePair<string, object>("docid", _doc.Document_ID.ToString()));
            urlParams.Add(new KeyValuePair<string, object>("access_token",_accessToken));
            urlParams.Add(new KeyValuePair<string, object>("input", _input));
            urlParams.Add(new KeyValuePair<string, object>("isdownload",_isDownload));
            AddEncodedUserDefinedPropValuesAsUrlParams(_doc, urlParams);

            return urlParams;
        }

        /// <summary>
        /// Reads IOTemplatesIOCloudAddress with an empty default. A missing, empty or
        /// whitespace-only value raises an exception that names the admin setting to fill in.
        /// </summary>
        private string GetCloudAdressFromSettings()
        {
            string cloudAdress = _session.DbConnSettings.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IOTemplatesIOCloudAddress, "");
            if (string.IsNullOrWhiteSpace(cloudAdress))
                throw new System.Exception("No IoCloud address set in admin -> system settings - > eForms");
            return cloudAdress;
        }
    }
}
