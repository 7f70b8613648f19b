/*
 * Turns a Base64 string back into an object, reversing SerializeObjectToBase64. When the flag is
 * set the text is URL-decoded first, then Base64-decoded and read with BinaryFormatter into
 * DeSearlizedObjectToResult, which the caller casts after Execute.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;

namespace ZendaRex.Helper.Serialize
{
    public class DeSerializeBase64ToObject : ZendaRexApiCall
    {
        private readonly string _o;
        private readonly bool _isUsedInQueryString;
        public object DeSearlizedObjectToResult;

        public DeSerializeBase64ToObject(string o, bool isUsedInQueryString)
        {
            _o = o;
            _isUsedInQueryString = isUsedInQueryString;
        }

        public override void Execute()
        {
            string base64Text = _o;
            if (_isUsedInQueryString)
            {
                // The flag must match the one used when serializing: the encoder escaped '+' as
                // %2B, and UrlDecode turns that back into '+' instead of a space.
                base64Text = HttpUtility.UrlDecode(_o);
            }
            // Throws FormatException when the text is not valid Base64.
            byte[] b = System.Convert.FromBase64String(base64Text);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(b))
            {
                DeSearlizedObjectToResult = new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
