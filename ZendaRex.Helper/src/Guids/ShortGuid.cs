using System;

namespace ZendaRex.Helper.Guids
{
    /// <summary>
    /// A Guid written as 22 characters: its Base64 without the padding, with '/' and '+' made
    /// '_' and '-', so it can stand in file and folder names.
    /// </summary>
    public struct ShortGuid
    {
        private readonly Guid _guid;
        private readonly string _value;

        public ShortGuid(Guid guid)
        {
            _guid = guid;
            _value = Convert.ToBase64String(guid.ToByteArray()).Substring(0, 22).Replace("/", "_").Replace("+", "-");
        }

        public ShortGuid(string value)
        {
            _guid = new Guid(Convert.FromBase64String(value.Replace("_", "/").Replace("-", "+") + "=="));
            _value = value;
        }

        public Guid Guid
        {
            get { return _guid; }
        }

        public static ShortGuid NewGuid()
        {
            return new ShortGuid(Guid.NewGuid());
        }

        public override string ToString()
        {
            return _value;
        }

        public static implicit operator string(ShortGuid shortGuid)
        {
            return shortGuid._value;
        }

        public static implicit operator ShortGuid(string value)
        {
            return new ShortGuid(value);
        }
    }
}
