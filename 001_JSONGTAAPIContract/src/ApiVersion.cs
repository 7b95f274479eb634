/*
 * Flags enum of API kinds; QiMen's value 0x3 also sets the AeQimen bit 0x1.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [Flags]
    [DataContract]
    public enum ApiVersion
    {
        None = 0x0,
        AeQimen = 0x1,
        QiMen = 0x3,
        AeApi = 0x4,
    }
}
