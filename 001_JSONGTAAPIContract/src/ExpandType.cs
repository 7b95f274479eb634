/*
 * Int-backed selector between two extended attributes, numbered 0 and 1.
 */
namespace JSON.GTA.API.Contract
{
    public enum ExpandType
    {
        // 欧盟责任人代码
        MsrEuId = 0,
        // 制造商信息
        ManufacturerInfoName = 1
    }
}
