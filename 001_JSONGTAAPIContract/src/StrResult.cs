/*
 * Wraps a reply string with implicit conversions both ways; a null string becomes a StrResult
 * holding null, and a null StrResult converts back to a null string.
 */
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 服务器回复的文本，可与 string 互相转换
    /// </summary>
    public class StrResult
    {
        public StrResult(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public static implicit operator StrResult(string value)
        {
            return new StrResult(value);
        }

        public static implicit operator string(StrResult result)
        {
            return result?.Value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
