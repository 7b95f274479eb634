/*
 * Describes one module within a package. Its values are fixed by the constructor or by a data
 * contract serializer, and it derives a ModuleStatus from the expiration time measured against the
 * local clock.
 */
using JSON.GTA.API.Infrastructure;
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class ModuleInfo
    {
        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public int PackageId { get; private set; }

        [DataMember]
        public string Title { get; private set; }

        [DataMember]
        public string SummaryForText { get; private set; }

        [DataMember]
        public DateTime? ExpirationTime { get; private set; }

        [DataMember]
        public DateTime? CreateTime { get; private set; }

        /// <summary>
        /// Recomputed on every read and not a DataMember, so it is never serialized. A module with
        /// no expiration time is Unopen.
        /// </summary>
        public ModuleStatus Status
        {
            get
            {
                if (ExpirationTime.HasValue)
                {
                    // Fractional days left by local time. For example, an expiry 20 days ahead
                    // gives Opened, 10 days gives WillExpire, and any past time gives a negative
                    // value and Expired.
                    var days = (ExpirationTime.Value - DateTime.Now).TotalDays;
                    // Both tests are strict, so exactly 15 days counts as WillExpire and exactly 0
                    // counts as Expired.
                    if (days > 15)
                        return ModuleStatus.Opened;
                    else if (days > 0)
                        return ModuleStatus.WillExpire;
                    else
                        return ModuleStatus.Expired;
                }
                else
                {
                    return ModuleStatus.Unopen;
                }

            }
        }

        public ModuleInfo(Guid id, string title, int packageId, DateTime? expirationTime = null, DateTime? createTime = null, string summaryForText = null)
        {
            this.Id = id;
            this.Title = title;
            this.PackageId = packageId;
            this.ExpirationTime = expirationTime;
            this.CreateTime = createTime;
            this.SummaryForText = summaryForText;
        }
    }
}
