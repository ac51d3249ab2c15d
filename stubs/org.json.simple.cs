// Stand-in for json-simple (org.json.simple, org.json.simple.parser) on .NET's
// JavaScriptSerializer: strings come back as plain strings, objects as JSONObject.
namespace org.json.simple
{
    using global::System.Collections.Generic;

    public class JSONObject : java.lang.Object
    {
        private readonly IDictionary<string, object> map;

        internal JSONObject(IDictionary<string, object> map)
        {
            this.map = map;
        }

        public object get(object key) => this.map.TryGetValue((string)key, out object value) ? value : null;
    }
}

namespace org.json.simple.parser
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Web.Script.Serialization;

    public class JSONParser : java.lang.Object
    {
        public object parse(string s)
        {
            object value;
            try
            {
                value = new JavaScriptSerializer().DeserializeObject(s);
            }
            catch (ArgumentException e)
            {
                throw new ParseException(e.Message);
            }
            // Arrays come back as object[] and numbers as int or decimal, whereas json-simple
            // gives JSONArray, Long and Double.
            return value is IDictionary<string, object> map ? new JSONObject(map) : value;
        }
    }

    public class ParseException : java.lang.Exception
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}
