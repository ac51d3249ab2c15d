// Stand-in for IKVM's javax.crypto and javax.crypto.spec: Mac on .NET's HMAC classes.
namespace javax.crypto
{
    using global::System.Security.Cryptography;

    public sealed class Mac : java.lang.Object
    {
        private readonly HMAC hmac;

        private Mac(HMAC hmac)
        {
            this.hmac = hmac;
        }

        /// <summary>Names such as "HmacSHA1" are found case-insensitively by .NET's CryptoConfig.</summary>
        public static Mac getInstance(string algorithm) => new Mac(HMAC.Create(algorithm));

        public void init(spec.SecretKeySpec key) => this.hmac.Key = key.key;

        public byte[] doFinal(byte[] input) => this.hmac.ComputeHash(input);
    }
}

namespace javax.crypto.spec
{
    public class SecretKeySpec : java.lang.Object
    {
        internal readonly byte[] key;

        public SecretKeySpec(byte[] key, string algorithm)
        {
            this.key = key;
        }
    }
}
