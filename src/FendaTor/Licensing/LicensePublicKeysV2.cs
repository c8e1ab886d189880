/*
 * Embeds the PEM public key the application ships with, together with its key ID, and wraps them
 * in a key ring for LicenseV2.CreateValidator.
 */
using System.Collections.Generic;

namespace FendaTor.Licensing;

public static class LicensePublicKeysV2
{
    /// <summary>
    /// Must match the KeyId of licenses signed with the corresponding private key; otherwise
    /// verification ends with UnknownKeyId.
    /// </summary>
    public const string FendaTorNovember2026KeyId = "fendator-v2-2026-11";

    public const string FendaTorNovember2026PublicKeyPem = """
-----BEGIN PUBLIC KEY-----
MIIBojANBgkqhkiG9w0BAQEFAAOCAY8AMIIBigKCAYEAnqetHPvkbkOF54Z6JpOk
1ftBCmMRh9GRhFn3uVytLf3kXegDg2TE9WlmMsUY9FiBzY8pWC7KAFIo+lzMiZuN
dZTjsb+EgEZmo463SzDT24YcbZ4vqmQ49R8GYzZxxFMYMbh1pPpiLwtekISVmr8+
5Sj9PDNRabyHmi8YRPeh3xLKsyokKeXj60ACTILT9sQOTtdzhfTa2Zjyh6d4bwnR
Ah4EpPSXr3uQk/2TzdBga6SS3h9n3ktCFT2g2vknt040POomsMHBlU1EitIjIfjz
SMB08dqpqyjrRo15XOJM47azdSr03ln1Vxe2ATxSnHlBszapa8ICsXXitgn6pgN3
VaTQ8UCokrmRtcRO8SSfhjRfXSt3xCwKXkBsSo/N2TbFW2njiV5llRWjSZJ5Fvm2
/M1+b2Ap9lO0E1KjHRag+1ZadnOIsFrM+PYXXp/oHZUVaC/r7m0WgJU1WwJ52jQf
SR02k+sTtVLJ0KlOf/9GWA31nMR6r9IM5CkNy0ojy5MTAgMBAAE=
-----END PUBLIC KEY-----
""";

    /// <summary>
    /// Builds a new ring on every call, holding just this single entry.
    /// </summary>
    public static LicensePublicKeyRingV2 CreateDefaultKeyRing() =>
        new(new[]
        {
            new KeyValuePair<string, string>(
                FendaTorNovember2026KeyId,
                FendaTorNovember2026PublicKeyPem)
        });
}
