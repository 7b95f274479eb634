/*
 * Saves names against scan event keys, looks up scan results, fetches a QR code, and reads and
 * writes a notice config made of an enable flag, open ids and an hour.
 */
using JSON.GTA.API.Contract.Entity;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IWeChatMember
    {
        string GetScanResult(string eventKey);

        bool Save(string name, string evetKey);

        bool Delete(int id);

        QrCodeResult GetQrCode();

        bool SaveConfig(bool enalbe, List<string> wechatOpenids, int noticeHour);

        MemberWechatConfig GetWeChatConfig();
    }
}
