/*
 * Holds one video's id, thumbnail URL and playback URL, each as a plain string.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class PmsVideoInfo
    {
        [DataMember]
        public string VideoId { get; set; }
        [DataMember]
        public string ThumbnailUrl { get; set; }
        [DataMember]
        public string VideoUrl { get; set; }
    }
}
