/*
 * Holds one message text for a member on a given ShopType platform and Site, with an Id and an
 * optional update time.
 */
using JSON.GTA.API.Infrastructure;
using System;
namespace JSON.GTA.API.Contract
{
    public class MessageTemp
    {
        public int Id { get; set; }

        public int MemberId { get; set; }

        public ShopType PlatformType { get; set; }

        public string Site { get; set; }

        public string Message { get; set; }

        public DateTime? UpdateTime { get; set; }
    }
}
