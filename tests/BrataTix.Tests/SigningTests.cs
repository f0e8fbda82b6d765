/*
 * Covers request signing from three sides: building the base string from a URL and parameters,
 * computing and checking a signature with a key, and splitting received parameters into known
 * fields and custom ones. Params builds a NameValueCollection from alternating names and values.
 */
using System;
using System.Collections.Specialized;
using BrataTix.Common.Providers;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>Request signing and the parameter helpers it rests on.</summary>
    public class SigningTests
    {
        private static NameValueCollection Params(params string[] pairs)
        {
            var result = new NameValueCollection();
            // This steps by two over name and value pairs; an odd count throws on the last name's
            // missing value.
            for (int i = 0; i < pairs.Length; i += 2)
                result.Add(pairs[i], pairs[i + 1]);
            return result;
        }

        [Fact]
        public void SignedRequestIsAcceptedAndATamperedOneRefused()
        {
            var url = new Uri("http://127.0.0.1:8080/api/apps");
            var sent = Params("authid", "id1", "timetamp", "1700000000", "user", "anna b");
            var sign = Signature.ComputeSignature(Signature.SigBaseCreate(url, sent), "key+1");
            Assert.Equal(28, sign.Length);

            // The receiver sees sign among the parameters, possibly percent-encoded.
            var received = Params("authid", "id1", "timetamp", "1700000000", "user", "anna b", "sign", Uri.EscapeDataString(sign));
            // The received set includes sign itself, percent-encoded. The check still passes
            // because sign is left out of the base string and the encoded value is accepted.
            Assert.True(Signature.CheckSignature(Signature.SigBaseCreate(url, received), received["sign"], "key+1"));
            Assert.False(Signature.CheckSignature(Signature.SigBaseCreate(url, received), received["sign"], "other"));
            received["user"] = "ben";
            // Changing one parameter changes the base string, so the same signature is refused.
            Assert.False(Signature.CheckSignature(Signature.SigBaseCreate(url, received), Uri.EscapeDataString(sign), "key+1"));
        }

        [Fact]
        public void BaseStringIsEncodedSortedAndIgnoresHostCaseAndJsonpMarker()
        {
            var parameters = Params("b", "2", "a", "x y", "sign", "zzz");
            // Trace: the parameters are sorted as a then b, sign is dropped, and the pairs join as
            // a=x%20y&b=2. The URL and that string are each percent-encoded again and joined by &,
            // so the space becomes %2520.
            Assert.Equal("http%3A%2F%2F127.0.0.1%3A81%2Fp&a%3Dx%2520y%26b%3D2",
                Signature.SigBaseCreate(new Uri("http://127.0.0.1:81/p"), parameters));
            // The host's letter case does not change the base string.
            Assert.Equal(Signature.SigBaseCreate(new Uri("http://HOST.example/p"), parameters),
                Signature.SigBaseCreate(new Uri("http://host.example/p"), parameters));
            var jsonp = Params("a", "1", "_", "123");
            // With the flag true the _ parameter is left out of the base string; with false it is
            // signed like any other.
            Assert.Equal(Signature.SigBaseCreate(new Uri("http://h/p"), Params("a", "1")),
                Signature.SigBaseCreate(new Uri("http://h/p"), jsonp, true));
            Assert.NotEqual(Signature.SigBaseCreate(new Uri("http://h/p"), Params("a", "1")),
                Signature.SigBaseCreate(new Uri("http://h/p"), jsonp, false));
        }

        [Fact]
        public void CollectSplitsKnownAndCustomParameters()
        {
            // authid, sign and timetamp fill named fields, and grade goes to CustomParams.
            var entity = RestApiParams.Collect(Params("authid", "id1", "sign", "s", "timetamp", "42", "grade", "3"));
            Assert.Equal("id1", entity.AuthID);
            Assert.Equal(42, entity.TimeTamp);
            Assert.Equal("3", RestApiParams.GetParametersInDictionary("grade", entity.CustomParams).Value);
            // A name that is absent gives a default pair whose Key is null.
            Assert.Null(RestApiParams.GetParametersInDictionary("none", entity.CustomParams).Key);
            // A timetamp that is not a number makes Collect return null.
            Assert.Null(RestApiParams.Collect(Params("authid", "id1", "timetamp", "soon")));
            // With no custom parameters, CustomParams is null rather than an empty collection.
            Assert.Null(RestApiParams.Collect(Params("authid", "id1")).CustomParams);
        }
    }
}
