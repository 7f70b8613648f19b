/*
 * Serializes an object with BinaryFormatter into a Base64 string held in SerializedBase64Result,
 * optionally URL-encoding it for a query string. DeSerializeBase64ToObject reverses this when
 * given the same flag.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;

namespace ZendaRex.Helper.Serialize
{
    public class SerializeObjectToBase64: ZendaRexApiCall
    {
        private readonly object _o;
        private readonly bool _isUsedInQueryString;
        public string SerializedBase64Result;

        public SerializeObjectToBase64(object o, bool isUsedInQueryString)
        {
            _o = o;
            _isUsedInQueryString = isUsedInQueryString;
        }

        public override void Execute()
        {
            // Only the object's own type is checked, so an unmarked type yields null rather than
            // an exception. A marked type with unserializable members still throws from Serialize,
            // and a null object throws on GetType.
            if (!_o.GetType().IsSerializable)
            {
                SerializedBase64Result = null;
                return;
            }
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, _o);
                SerializedBase64Result = System.Convert.ToBase64String(ms.ToArray());

                if (_isUsedInQueryString) //if used in the query string, you should use the urlencode to encode text. If you use base64 url convert (++ signs are replaced with spaces because it small plus signs are interpretted as space when http pasred) (python =altered characters are pased improperly)
                {
                    // Base64 output can contain '+', '/' and '=', which this turns into percent
                    // escapes.
                    SerializedBase64Result = HttpUtility.UrlEncode(SerializedBase64Result);
                }

            }
        }
    }
}
