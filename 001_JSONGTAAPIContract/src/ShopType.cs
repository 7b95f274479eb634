using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 店铺类型
    /// </summary>
    [DataContract]
    public enum ShopType : byte
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Display(Name = "未知")]
        None = 0,
        /// <summary>
        /// smt
        /// </summary>
        [Display(Name = "速卖通")]
        Ali,
        /// <summary>
        /// ebay
        /// </summary>
        [Display(Name = "eBay")]
        Ebay,
        /// <summary>
        /// 淘宝
        /// </summary>
        [Display(Name = "淘宝")]
        TaoBao,
        /// <summary>
        /// 敦煌
        /// </summary>
        [Display(Name = "敦煌网-订单管理")]
        DhGate,
        /// <summary>
        /// 1688
        /// </summary>
        [Display(Name = "阿里巴巴中国站")]
        CNAlibaba,
        /// <summary>
        /// magento
        /// </summary>
        [Display(Name = "Magento")]
        Magento,
        /// <summary>
        /// Wish
        /// </summary>
        [Display(Name = "Wish")]
        Wish,
        /// <summary>
        /// Shopee
        /// </summary>
        [Display(Name = "Shopee")]
        Shopee,
        /// <summary>
        /// 公共库
        /// </summary>
        [Display(Name = "公共库")]
        PMS,
        /// <summary>
        /// Lazada
        /// </summary>
        [Display(Name = "Lazada")]
        LAZADA,
        /// <summary>
        /// SHOPYY
        /// </summary>
        [Display(Name = "Shopyy")]
        Shopyy,
        /// <summary>
        /// Cdiscount
        /// </summary>
        [Display(Name = "Cdiscount")]
        Cdiscount,
        /// <summary>
        /// Shopify
        /// </summary>
        [Display(Name = "Shopify")]
        Shopify,
        /// <summary>
        /// Vova
        /// </summary>
        [Display(Name = "Vova")]
        Vova,

        /// <summary>
        /// Joom
        /// </summary>
        [Display(Name = "Joom")]
        Joom,

        /// <summary>
        /// 亚马逊
        /// </summary>
        [Display(Name = "Amazon")]
        Amazon,

        /// <summary>
        /// MyMall
        /// </summary>
        [Display(Name = "MyMall")]
        MyMall,
        /// <summary>
        /// Tophatter
        /// </summary>
        [Display(Name = "Tophatter")]
        Tophatter,

        /// <summary>
        /// Ueeshop
        /// </summary>
        [Display(Name = "Ueeshop")]
        Ueeshop,

        /// <summary>
        /// WooCommerce
        /// </summary>
        [Display(Name = "Woocommerce")]
        Woocommerce,
        /// <summary>
        /// 京东
        /// </summary>
        [Display(Name = "京东")]
        JOYBUY,
        /// <summary>
        /// Factorymarket
        /// </summary>
        [Display(Name = "Factorymarket")]
        Factorymarket,
        /// <summary>
        /// 沃尔玛
        /// </summary>
        [Display(Name = "沃尔玛")]
        Walmart,

        /// <summary>
        /// Ezbuy
        /// </summary>
        [Display(Name = "Ezbuy")]
        Ezbuy,
        /// <summary>
        /// Kilimall
        /// </summary>
        [Display(Name = "Kilimall")]
        Kilimall,
        /// <summary>
        /// Kikuu
        /// </summary>
        [Display(Name = "Kikuu")]
        Kikuu,
        /// <summary>
        /// Jumia
        /// </summary>
        [Display(Name = "Jumia")]
        Jumia,
        /// <summary>
        /// Priceminister
        /// </summary>
        [Display(Name = "Priceminister")]
        Priceminister,
        /// <summary>
        /// Bonanza
        /// </summary>
        [Display(Name = "Bonanza")]
        Bonanza,
        /// <summary>
        /// Linio
        /// </summary>
        [Display(Name = "Linio")]
        Linio,
        /// <summary>
        /// Newegg
        /// </summary>
        [Display(Name = "Newegg")]
        Newegg,
        /// <summary>
        /// Alabom
        /// </summary>
        [Display(Name = "Alabom")]
        Alabom,
        /// <summary>
        /// Oberlo
        /// </summary>
        [Display(Name = "Oberlo")]
        Oberlo,
        /// <summary>
        /// Yandex
        /// </summary>
        [Display(Name = "Yandex")]
        Yandex,
        /// <summary>
        /// Fyndiq
        /// </summary>
        [Display(Name = "Fyndiq")]
        Fyndiq,
        /// <summary>
        /// BigCommerce
        /// </summary>
        [Display(Name = "BigCommerce")]
        BigCommerce,

        /// <summary>
        /// Jolly
        /// </summary>
        [Display(Name = "Jolly")]
        Jolly,

        /// <summary>
        /// 淘宝跨境供销
        /// </summary>
        [Display(Name = "淘宝跨境供销")]
        TaobaoGlobal,

        /// <summary>
        /// Miravia
        /// </summary>
        [Display(Name = "Miravia")]
        Arise,

        /// <summary>
        /// 速卖通全托管
        /// </summary>
        [Display(Name = "速卖通全托管")]
        AliChoice,

        /// <summary>
        /// TikTok
        /// </summary>
        [Display(Name = "TikTok")]
        TikTok,

        /// <summary>
        /// 速卖通半托管
        /// </summary>
        [Display(Name = "速卖通半托管")]
        POPChoice,

        /// <summary>
        /// Temu
        /// </summary>
        [Display(Name = "TEMU")]
        Pinduoduo = 43,


        /// <summary>
        /// 速卖通海外托管
        /// </summary>
        [Display(Name = "速卖通海外托管")]
        AliHwChoice,
        /// <summary>
        /// 速卖通海外托管-本地
        /// </summary>
        [Display(Name = "速卖通海外托管本地")]
        AliHwLocalChoice,
        /// <summary>
        /// 速卖通海外托管-海外代购
        /// </summary>
        [Display(Name = "速卖通海外托管跨境")]
        AliHwCBChoice,
        /// <summary>
        /// 全部
        /// </summary>
        [Display(Name = "全部")]
        All = 255
    }
}
