/*
 * Computes an HMAC-SHA1 of a message under a key and returns it as lowercase hex, or the text
 * ERROR!!! if the crypto library throws.
 */
namespace net.norlero
{
    using global::IKVM.Runtime;
    using global::javax.crypto;
    using global::javax.crypto.spec;

    public sealed class HmacSigner :
        global::java.lang.Object
    {
        /// <summary>
        /// Turns each byte into two lowercase hex digits. 0x05 becomes 05 through the padding step,
        /// while 0xAB, read as -85 once cast to sbyte, is shifted by 256 to 171 and printed as ab.
        /// </summary>
        private static string asHex(byte[] buf)
        {
            global::java.lang.StringBuffer hex = new global::java.lang.StringBuffer();
            for (int i = 0; i < buf.Length; i++)
            {
                int value = (sbyte)buf[i];
                if (value < 0)
                {
                    value += 256;
                }
                if (value < 16)
                {
                    hex.append("0");
                }
                hex.append(global::java.lang.Integer.toString(value, 16));
            }
            return hex.toString();
        }

        public HmacSigner()
        {
        }

        public static string ComputeHmacSha1(string msg, string keyString)
        {
            try
            {
                // Key and message are turned into bytes with the platform's default charset, so
                // non-ASCII text gives a result that depends on that charset.
                SecretKeySpec secretKeySpec = new SecretKeySpec(global::java.lang.String.instancehelper_getBytes(keyString), "HmacSHA1");
                Mac mac = Mac.getInstance("HmacSHA1");
                mac.init(secretKeySpec);
                byte[] bytes = global::java.lang.String.instancehelper_getBytes(msg);
                return asHex(mac.doFinal(bytes));
            }
            catch (global::System.Exception ex) when (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
            {
                return "ERROR!!!";
            }
        }
    }
}
