/*
 * Defines the enumerations shared across the API contract: label paper sizes, order and product
 * marks, module licensing and units, payment, inventory, overseas-warehouse packages and orders,
 * product filters and sort fields, navigation menus and shop sites. Most are backed by byte, so
 * their values must stay within 0 to 255, while ShopSite uses int because its values run past
 * that. On enums marked DataContract, the DataContractSerializer writes and reads only members
 * carrying EnumMember. Display(Name) gives the Chinese label that code reading DisplayAttribute
 * can show instead of the member identifier. Where no value is written, each member is the
 * previous one plus one, starting at 0, so inserting or reordering members renumbers all later
 * ones.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// A4 is implicitly 0 and L10x10 is 1. Because the enum is marked DataContract, a new size
    /// needs EnumMember to be serialized by the DataContractSerializer, as well as a Display label.
    /// </summary>
    [DataContract]
    public enum PaperSize : byte
    {
        [Display(Name = "标签(A4)"), EnumMember]
        A4,
        [Display(Name = "标签(10x10)"), EnumMember]
        L10x10
    }

    /// <summary>
    /// Values are implicit, so OrderNormal is 0, OrderException is 1 and ProductMark is 2.
    /// OrderNormal is therefore the value an unassigned field holds.
    /// </summary>
    [DataContract]
    public enum MarkType : byte
    {
        [Display(Name = "订单普通标记")]
        OrderNormal,
        [Display(Name = "订单异常标记")]
        OrderException,
        [Display(Name = "产品标记")]
        ProductMark
    }

    /// <summary>
    /// Unlike most enums here, neither member has a Display label. MessageTemplate is 0 and
    /// EvaluationTemplate is 1.
    /// </summary>
    [DataContract]
    public enum MsgTemplateType : byte
    {
        MessageTemplate,
        EvaluationTemplate
    }

    /// <summary>
    /// Normal is 0 and EUB is 1. The trailing comma after EUB is allowed by C# and adds no member.
    /// </summary>
    [DataContract]
    public enum LogisticsAddressType : byte
    {
        /// <summary>
        /// 地址库
        /// </summary>
        Normal,
        /// <summary>
        /// EUB地址库
        /// </summary>
        EUB,

    }

    /// <summary>
    /// Numbering starts at 1, so 0, which is the default of an unassigned field, matches no named
    /// member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum MarkItemType : byte
    {
        Value = 1,
        Mark = 2,
        Cancel = 3,
        Edit = 4,
        CancelAll = 5
    }

    /// <summary>
    /// UnkownError is pinned at 0 and the rest count up in declaration order, so RequestSuccess is
    /// 1 and ProductUpOrDownFailure is 4.
    /// </summary>
    [DataContract]
    public enum RecordType : byte
    {
        UnkownError = 0,
        RequestSuccess,
        RequestFailure,
        ProductUpOrDownSuccess,
        ProductUpOrDownFailure,
    }

    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PaymentMethod : byte
    {
        /// <summary>
        /// None is 0 and stands for no payment method. The other values are explicit, so reordering
        /// the lines does not change their numbers.
        /// </summary>
        None = 0,
        AliPay = 1,
        AliPayTransfer = 2,
        BankTransfer = 3,
        WeiXinQR = 4,
        AliPayQR = 5,

    }

    /// <summary>
    ///支付类型
    /// </summary>
    public enum PaymentType : byte
    {
        /// <summary>
        /// Value 1 has no name here, so casting 1 to this enum yields an unnamed value.
        /// </summary>
        None = 0,
        Globexist = 2,
    }

    /// <summary>
    /// Exception sits at 255, the largest value the byte backing allows, which leaves 4 to 254 free
    /// for further results.
    /// </summary>
    [DataContract]
    public enum ModuleLicenseResult : byte
    {
        [EnumMember]
        Unlicensed = 0,
        [EnumMember]
        Licensed = 1,
        [EnumMember]
        TrialCount = 2,
        [EnumMember]
        TrialDay = 3,
        [EnumMember]
        Exception = 255
    }

    /// <summary>
    /// This enum is int-backed and starts at 1, so 0 is unnamed. Pcs and Pices are separate units
    /// with different labels.
    /// </summary>
    [DataContract]
    public enum ModuleUnit
    {
        [Display(Name = "月"), EnumMember]
        Month = 1,
        [Display(Name = "店"), EnumMember]
        Pcs = 2,
        [Display(Name = "张"), EnumMember]
        Pices = 3,
        [Display(Name = "万字符"), EnumMember]
        Char = 4
    }

    /// <summary>
    /// Values are implicit from 0, so Unopen is the default and Expired is 3.
    /// </summary>
    [DataContract]
    public enum ModuleStatus
    {
        [Display(Name = "未开通")]
        Unopen,
        [Display(Name = "即将过期")]
        WillExpire,
        [Display(Name = "已开通")]
        Opened,
        [Display(Name = "已过期")]
        Expired
    }

    /// <summary>
    /// Every value is cast explicitly, so moving lines does not renumber them. 9 to 254 are unused,
    /// and ShopQtd is set apart at the byte maximum.
    /// </summary>
    [DataContract]
    public enum Modules : byte
    {
        /// <summary>
        /// None is the default value and the only member here without a Display label or
        /// EnumMember.
        /// </summary>
        None = (Byte)0,
        [Display(Name = "订单管理"), EnumMember]
        OrderManagement = (byte)1,
        [Display(Name = "批量修改"), EnumMember]
        BatchEdit = (byte)2,
        [Display(Name = "网店交互"), EnumMember]
        ShopInteraction = (byte)3,
        [Display(Name = "采集"), EnumMember]
        CaptureProduct = (byte)4,
        [Display(Name = "采集速卖通(旧版)"), EnumMember]
        CaptureSmtProduct = (byte)5,
        [Display(Name = "Wish平台"), EnumMember]
        WishManagement = (byte)6,
        [Display(Name = "微智能"), EnumMember]
        WillVMI = (byte)7,
        [Display(Name = "采集速卖通"), EnumMember]
        CaptureSmt = (byte)8,

        /// <summary>
        /// ShopQtd is held at 255, away from the sequential module numbers 1 to 8, so a module
        /// added at 9 leaves it unchanged.
        /// </summary>
        [Display(Name = "网店数量"), EnumMember]
        ShopQtd = (byte)255
    }

    /// <summary>
    /// 商品关系状态
    /// </summary>
    public enum ProductRelationStatus : byte
    {
        /// <summary>
        /// Success is 0, so a zero status reads as success, and the failure reasons take 1 to 10.
        /// </summary>
        [Display(Name = "更新成功")]
        Success = 0,
        [Display(Name = "更新失败")]
        Error = 1,
        [Display(Name = "产品状态不可编辑")]
        NotVariable = 2,
        [Display(Name = "未匹配到模块")]
        NotFound = 3,
        [Display(Name = "线上产品已删除")]
        DelError = 4,
        [Display(Name = "不可编辑,产品活动中")]
        Activity = 5,
        [Display(Name = "不可编辑,产品审核不通过")]
        NotApproved = 6,
        [Display(Name = "不可编辑,产品审核中")]
        Audit = 7,
        /// <summary>
        /// The 60000-character limit appears only in this label text; nothing in the enum checks
        /// it.
        /// </summary>
        [Display(Name = "更新失败，描述长度超出60000个字符")]
        LengthBeyond = 8,
        [Display(Name = "更新失败，描述包含了@符号")]
        IncludeSymbol = 9,
        [Display(Name = "更新失败，描述包非英文字符")]
        NonEnglishCharacter = 10
    }

    /// <summary>
    /// 消息举报理由类
    /// </summary>
    public enum ReportReasonsType : byte
    {
        /// <summary>
        /// Numbering starts at 1 and jumps to 20 for OtherReasons, so 0 and 6 to 19 have no names.
        /// </summary>
        [Display(Name = "乱开纠纷、纠纷师")]
        DisorderlyOpenDispute = 1,
        [Display(Name = "恶意差评、差评师")]
        MaliciousBadReview = 2,
        [Display(Name = "欺诈、骗子、垃圾客户")]
        Fraud = 3,
        [Display(Name = "恶意申请退款")]
        MalignityApplicationForRefund = 4,
        [Display(Name = "拒付")]
        Dishonour = 5,
        [Display(Name = "其它")]
        OtherReasons = 20//其它
    }

    /// <summary>
    /// Asc is 0, so an unset sort direction reads as ascending.
    /// </summary>
    public enum OrderBy : byte
    {
        [Display(Name = "升序")]
        Asc,
        [Display(Name = "降序")]
        Desc
    }

    /// <summary>
    /// 物流名称显示类型
    /// </summary>
    public enum LogisticsShowType 
    {
        /// <summary>
        /// This enum is int-backed with implicit values from 0, so TypeChinese is 0 and
        /// EnglishChinese is 4.
        /// </summary>
        [Display(Name = "类型 - 中文名")]
        TypeChinese,
        [Display(Name = "中文名")]
        Chinese,
        [Display(Name = "类型 - 英文名")]
        EnglishType,
        [Display(Name = "英文")]
        English,
        [Display(Name = "英文名(中文名)")]
        EnglishChinese
    }

    /// <summary>
    /// 报表类型
    /// </summary>
    public enum ReportType : byte
    {
        /// <summary>
        /// 产品报表
        /// </summary>
        [Display(Name = "产品报表")]
        ByProduct = 0,

        /// <summary>
        /// 日报表
        /// </summary>
        [Display(Name = "日报表")]
        ByTime = 1
    }

    /// <summary>
    /// 订单类型
    /// </summary>
    public enum InventoryType : byte
    {
        /// <summary>
        /// Values are explicit, 0 to 2, and Normal is the default.
        /// </summary>
        [Display(Name = "普通订单")]
        Normal = 0,

        [Display(Name = "合并订单")]
        Merge = 1,

        [Display(Name = "拆分订单")]
        Split = 2
    }

    /// <summary>
    /// 采购单 状态
    /// </summary>
    public enum InvertoryPurchaseOrderStatus:byte
    {
        /// <summary>
        /// The first two member names are lowercase as declared, and Enum.Parse is case-sensitive
        /// by default, so parsing "Purchasing" without ignoreCase fails.
        /// </summary>
        [Display(Name = "采购中")]
        purchasing = 0,
        [Display(Name = "采购完成")]
        purchased = 1,
        [Display(Name = "取消采购")]
        CancelPurchase =2,
        /// <summary>
        /// 异常采购(20190329利旧当初的概念改成采购列表中的“异常采购”)
        /// </summary>
        [Display(Name = "异常采购")]
        ExceptionPurchase = 3
    }

    /// <summary>
    /// 进销项 单据类型
    /// </summary>
    public enum ImportType : byte
    {
        /// <summary>
        /// The document types take 0 to 5, and All is placed at the byte maximum, 255, apart from
        /// them so it can name every type at once.
        /// </summary>
        [Display(Name = "销售出库")]
        Delivery = 0,
        [Display(Name = "导入")]
        Import = 1,
        [Display(Name = "手动调整")]
        Manual = 2,
        [Display(Name = "采购入库")]
        Procurement = 3,
        [Display(Name = "组合出库")]
        RelateDelivery = 4,
        [Display(Name = "库存盘点")]
        InventoryWarehouse = 5,
        [Display(Name = "全部类型")]
        All = 255
    }

    /// <summary>
    /// This enum is int-backed and Sku is 0, so an unset search type searches by Sku.
    /// </summary>
    public enum InventorySearchType
    {
        [Display(Name = "商品编码")]
        Sku = 0,
        [Display(Name = "批次编号")]
        ImportNo =1
    }

    /// <summary>
    /// FuzzySearch is 0, so it is what an unset filter type holds.
    /// </summary>
    public enum ProductCustomFilterInfoType
    {
        [Display(Name = "模糊搜索")]
        FuzzySearch=0,
        [Display(Name = "产品ID")]
        ProductID=1,
        [Display(Name = "标题")]
        Title=2
    }

    /// <summary>
    /// 网络类型
    /// </summary>
    public enum NetworkKinds : byte
    {
        /// <summary>
        /// Auto is 0 and the default, and the two named networks take 1 and 2.
        /// </summary>
        Auto = 0,
        ChinaTelecom = 1,
        ChinaUnicom = 2
    }

    /// <summary>
    /// Values are implicit from 0 in declaration order, so Sku is 0 and MoreSkus is 6.
    /// </summary>
    public enum ProductFilterType : byte
    {
        [Display(Name = "商品编码")]
        Sku,
        [Display(Name = "仓位")]
        Position,
        [Display(Name = "产品简要")]
        Title,
        [Display(Name = "中文品名")]
        CHDeclareName,
        [Display(Name = "英文品名")]
        ENDeclareName,
        [Display(Name = "分类名")]
        CategoryName,
        [Display(Name = "更多商品编码")]
        MoreSkus
    }

    /// <summary>
    /// 产品字段排序
    /// </summary>
    public enum ProductSortField : byte
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        [Display(Name = "产品编号")]
        Id,
        /// <summary>
        /// 修改时间
        /// </summary>
        [Display(Name = "修改时间")]
        UpdatedTimeUtc,
        /// <summary>
        /// 创建时间
        /// </summary>
        [Display(Name = "创建时间")]
        CreatedTimeUtc,
        /// <summary>
        /// 库存数量
        /// </summary>
        [Display(Name = "库存数量")]
        Quantity,
        /// <summary>
        /// 商品编码   
        /// </summary>
        [Display(Name = "商品编码")]
        Sku,
        /// <summary>
        /// 产品名称
        /// </summary>
        [Display(Name = "产品名称")]
        Name,
        /// <summary>
        /// 报关价值
        /// </summary>
        [Display(Name = "报关价值")]
        DeclaredValue,
        /// <summary>
        /// 产品重量
        /// </summary>
        [Display(Name = "产品重量")]
        Weight,
        /// <summary>
        /// 中文品名
        /// </summary>
        [Display(Name = "中文品名")]
        CHDeclareName,
        /// <summary>
        /// 英文品名
        /// </summary>
        [Display(Name = "英文品名")]
        ENDeclareName,
        /// <summary>
        /// 最低库位
        /// </summary>
        [Display(Name = "最低库位")]
        MinStockQuantity,
        /// <summary>
        /// 产品分类   
        /// </summary>
        [Display(Name = "产品分类")]
        CategoryId,
        /// <summary>
        /// 产品备注   
        /// </summary>
        [Display(Name = "产品备注")]
        Remark,
        /// <summary>
        /// 是否在售
        /// </summary>
        [Display(Name = "是否在售")]
        OnSale,
        /// <summary>
        /// 成本价格
        /// </summary>
        [Display(Name = "成本价格")]
        UnitCost,
        /// <summary>
        /// 产品属性
        /// </summary>
        [Display(Name = "产品属性")]
        Property,
        /// <summary>
        /// 产品仓位
        /// </summary>
        [Display(Name = "产品仓位")]
        Positions,
        /// <summary>
        /// 海关编码 
        /// </summary>
        [Display(Name = "海关编码")]
        CustomsCode,
        /// <summary>
        /// 液体化妆品
        /// </summary>
        [Display(Name = "液体化妆品")]
        IsLiquid,
        /// <summary>
        /// 是否带电池
        /// </summary>
        [Display(Name = "是否带电池")]
        Battery,       
        /// <summary>
        /// 是否带纯电池
        /// </summary>
        [Display(Name = "是否带纯电池")]
        IsPureBattery,
        /// <summary>
        /// 销售总量
        /// </summary>
        [Display(Name = "销售总量")]
        SalesQuantity,
        /// <summary>
        /// 库存周期
        /// </summary>
        [Display(Name = "库存周期")]
        SurplusDays
    }

    /// <summary>
    /// 海外仓订单类型
    /// </summary>
    [DataContract]
    public enum ShipState
    {
        /// <summary>
        /// The values rise with how much of the order has shipped: 0 for none, 1 for part and 2 for
        /// all.
        /// </summary>
        NoShip = 0,
        PartShip = 1,
        FullShip = 2
    }

    /// <summary>
    /// 海外仓包裹状态
    /// </summary>
    public enum MsPackageStatus : byte
    {
        /// <summary>
        /// Values are explicit, 0 to 3, with WaitSend as the default.
        /// </summary>
        [Display(Name = "等待发货")]
        WaitSend = 0,
        [Display(Name = "打包发货")]
        PackDelivery = 1,
        [Display(Name = "虚假发货")]
        VirtualSendOff = 2,
        [Display(Name = "已发货")]
        SendOff = 3
    }

    /// <summary>
    /// 海外仓打包状态
    /// </summary>
    public enum MsPackStatus : byte
    {
        /// <summary>
        /// Values are implicit, so PartPackaged is 2 and comes after Packaged at 1; the numbers do
        /// not follow a none, partial, full progression.
        /// </summary>
        [Display(Name = "未打包")]
        UnPackaged,
        [Display(Name = "已打包")]
        Packaged,
        [Display(Name = "部分打包")]
        PartPackaged
    }

    /// <summary>
    /// 海外仓订单状态
    /// </summary>
    public enum MsOrderState : byte
    {
        /// <summary>
        /// All is 0 and the named states run from 3 to 33 in steps of 3. New states can take a gap
        /// such as 4 without renumbering others. Member names keep their upper-case form, so
        /// name-based parsing must match it exactly.
        /// </summary>
        [Display(Name = "所有订单")]
        All = 0,
        [Display(Name = "等待付款")]
        PLACE_ORDER_SUCCESS = 3,
        [Display(Name = "资金未到账")]
        RISK_CONTROL = 6,
        [Display(Name = "买家申请取消")]
        IN_CANCEL = 9,
        [Display(Name = "等待发货")]
        WAIT_SELLER_SEND_GOODS = 12,
        [Display(Name = "部分发货")]
        SELLER_PART_SEND_GOODS = 15,
        [Display(Name = "等待买家收货")]
        WAIT_BUYER_ACCEPT_GOODS = 18,
        [Display(Name = "订单结束")]
        FINISH = 21,
        [Display(Name = "纠纷订单")]
        IN_ISSUE = 24,
        [Display(Name = "冻结订单")]
        IN_FROZEN = 27,
        [Display(Name = "等待确认金额")]
        WAIT_SELLER_EXAMINE_MONEY = 30,
        [Display(Name = "资金处理中")]
        FUND_PROCESSING = 33
    }

    /// <summary>
    /// 海外仓订单时间过滤条件
    /// </summary>
    public enum MsPackageConditionTimeStatu : byte
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default, is unnamed.
        /// </summary>
        [Display(Name = "称重时间")]
        WeighTime = 1,
        [Display(Name = "打印时间")]
        PrintTime = 2
    }

    /// <summary>
    /// 海外仓订单过滤条件
    /// </summary>
    public enum MsPackageConditionNameStatu
    {
        /// <summary>
        /// This enum is int-backed with explicit values 0 to 5, and the trailing comma after
        /// ReceiverCountry adds no member.
        /// </summary>
        [Display(Name = "包裹号")]
        PackageIds = 0,
        [Display(Name = "物流单号")]
        LogisticsNo = 1,
        [Display(Name = "买家名称")]
        BuyerName = 2,
        [Display(Name = "收件人名")]
        ReceiverName = 3,
        [Display(Name = "订单号")]
        OrderId = 4,
        [Display(Name = "收件人国家")]
        ReceiverCountry = 5,
    }

    /// <summary>
    /// wish包裹的filter查询条件
    /// </summary>
    public enum PackageFilterType : int
    {
        /// <summary>
        /// The int backing is declared explicitly, and TrackNumber is 0 and the default.
        /// </summary>
        [Display(Name = "运单号")]
        TrackNumber = 0,
        [Display(Name = "包裹号")]
        PackageId = 1
    }

    /// <summary>
    /// wish订单列表排序条件
    /// </summary>
    public enum PackageOrderType : int
    {
        /// <summary>
        /// Values are explicit, 0 to 2, so IsPre is the default sort.
        /// </summary>
        [Display(Name = "是否预报")]
        IsPre = 0,
        [Display(Name = "出库时间")]
        CreatedDateTime = 1,
        [Display(Name = "运费")]
        LogisticsCosts = 2
    }

    /// <summary>
    /// Lazada状态名称
    /// </summary>
    internal enum OrderStatus
    {
        /// <summary>
        /// Being internal, this enum is visible only inside its own assembly, and C# rejects it as
        /// the type of any public member of a public type. Values start at 1, so 0 is unnamed.
        /// </summary>
        Begin = 1,
        UnPay = 2,
        Finished = 3
    }

    /// <summary>
    /// Values are implicit, 0 to 3, with Blacklist as the default.
    /// </summary>
    public enum ProhibitedWordsType
    {
        [Display(Name = "我的侵权词")]
        Blacklist,
        [Display(Name = "云词库")]
        CloudWords,
        [Display(Name = "白名单")]
        Whitelisting,
        [Display(Name = "回收站")]
        Recycled
    }

    /// <summary>
    /// This enum has no Display labels, and its four members take 0 to 3 in declaration order.
    /// </summary>
    public enum PropertiesType
    {
        TextBlock,
        Image,
        Border,
        Label
    }

    /// <summary>
    /// Each member is a distinct power of two, so a set of menus is the bitwise OR of its members.
    /// For example, Product | Order is 6, and (6 &amp; Order) != 0 tests whether Order is in the
    /// set. 0 means no menu. A new member needs an unused bit; the next free one is 65536.
    /// </summary>
    [DataContract, Flags]
    public enum NavigationMenus
    {
        [Display(Name = "首页")]
        Index = 1,
        [Display(Name = "产品")]
        Product = 2,
        [Display(Name = "订单")]
        Order = 4,
        /// <summary>
        /// MSOrder has the same label as Order, so the label alone cannot tell the two menus apart.
        /// </summary>
        [Display(Name = "订单")]
        MSOrder = 8,
        [Display(Name = "库存")]
        Inventory = 16,
        [Display(Name = "消息")]
        Message = 32,
        [Display(Name = "纠纷")]
        Issue = 64,
        [Display(Name = "买家")]
        Buyer = 128,
        [Display(Name = "交易")]
        Trade = 256,
        [Display(Name = "图片")]
        ImageBank = 512,
        [Display(Name = "营销")]
        Marketing = 1024,
        [Display(Name = "商货绑定")]
        WarehouseProduct = 2048,
        [Display(Name = "店铺")]
        Shop = 4096,
        [Display(Name = "JIT订单")]
        ChoiceOrder = 8192,
        [Display(Name = "备仓订单")]
        StockPrep = 16384,
        /// <summary>
        /// All is its own bit, 32768, not the OR of the other members, which would be 32767. A
        /// value with every menu bit set therefore does not contain All unless that bit is added.
        /// </summary>
        [Display(Name = "全部")]
        All = 32768

    }

    /// <summary>
    /// This enum is int-backed because its values run past 255, up to CW at 258. The first 27
    /// members take implicit values 0 to 26 in order, and from AF on every value is explicit, 27 to
    /// 258 without gaps. Inserting a member before BR would make BR 27, the same as AF, which C#
    /// allows without error. Only the implicit members carry Display labels.
    /// </summary>
    public enum ShopSite : int
    {
        /// <summary>
        /// NG is 0, so an unset site reads as NG rather than None; None sits at 23 by position.
        /// </summary>
        [Display(Name = "尼日利亚(Nigeria)")]
        NG = 0
        , [Display(Name = "埃及(Egypt)")]
        EG
        , [Display(Name = "摩洛哥(morocco)")]
        MA
        , [Display(Name = "肯尼亚(kenya)")]
        KE
        , [Display(Name = "象牙海岸(ivory coast)")]
        CI
        , [Display(Name = "南非(south africa)")]
        ZA
        , [Display(Name = "突尼斯(tunisia)")]
        TN
        , [Display(Name = "阿尔及利亚(algeria)")]
        DZ
        , [Display(Name = "喀麦隆(cameroon)")]
        CM
        , [Display(Name = "加纳(ghana)")]
        GH
        , [Display(Name = "塞内加尔(senegal)")]
        SN
        , [Display(Name = "坦桑尼亚(tanzania)")]
        TZ
        , [Display(Name = "乌干达(uganda)")]
        UG
        , [Display(Name = "卢旺达(rwanda)")]
        RW
        , [Display(Name = "英语(English)")]
        EN
        , [Display(Name = "新加坡(Singapore)")]
        SG
        , [Display(Name = "印尼(Indonesia)")]
        ID
        , [Display(Name = "菲律宾(Philippines)")]
        PH
        , [Display(Name = "越南(Vietnam)")]
        VN
        , [Display(Name = "马来西亚(Malaysia)")]
        MY
        , [Display(Name = "泰国(Thailand)")]
        TH
        , [Display(Name = "法国(France)")]
        FR
        , [Display(Name = "中国台湾(Taiwan China)")]
        TW
        , [Display(Name = "没有站点")]
        None
        , [Display(Name = "跨境(Lazada-Cross-Border)")]
        CB
        , [Display(Name = "墨西哥(Mexico)")]
        MX
        , [Display(Name = "巴西(Brazil)")]
        BR
        , AF = 27
        , BQ = 28
        , SX = 29
        , ALA = 30
        , AL = 31
        , GBA = 32
        , AS = 33
        , AD = 34
        , AO = 35
        , AI = 36
        , AG = 37
        , AR = 38
        , AM = 39
        , AW = 40
        , ASC = 41
        , AU = 42
        , AT = 43
        , AZ = 44
        , BS = 45
        , BH = 46
        , BD = 47
        , BB = 48
        , BY = 49
        , BE = 50
        , BZ = 51
        , BJ = 52
        , BM = 53
        , BT = 54
        , BO = 55
        , BA = 56
        , BW = 57
        , BN = 58
        , BG = 59
        , BF = 60
        , BI = 61
        , KH = 62
        , CA = 63
        , CV = 64
        , KY = 65
        , CF = 66
        , TD = 67
        , CL = 68
        , CX = 69
        , CC = 70
        , CO = 71
        , KM = 72
        , CD = 73
        , CG = 74
        , CK = 75
        , CR = 76
        , HR = 77
        , CU = 78
        , CY = 79
        , CZ = 80
        , DK = 81
        , DJ = 82
        , DO = 83
        , TL = 84
        , EC = 85
        , SV = 86
        , GQ = 87
        , ER = 88
        , EE = 89
        , ET = 90
        , FK = 91
        , FO = 92
        , FJ = 93
        , FI = 94
        , GF = 95
        , PF = 96
        , GA = 97
        , GM = 98
        , GE = 99
        , DE = 100
        , GI = 101
        , GR = 102
        , GL = 103
        , GD = 104
        , GP = 105
        , GU = 106
        , GT = 107
        , GGY = 108
        , GN = 109
        , GW = 110
        , GY = 111
        , HT = 112
        , HN = 113
        , HK = 114
        , HU = 115
        , MS = 116
        , IN = 117
        , IR = 118
        , IQ = 119
        , IE = 120
        , IL = 121
        , IT = 122
        , JM = 123
        , JP = 124
        , JEY = 125
        , JO = 126
        , KZ = 127
        , KI = 128
        , KW = 129
        , KG = 130
        , LA = 131
        , LV = 132
        , LB = 133
        , LS = 134
        , LR = 135
        , LY = 136
        , LI = 137
        , LT = 138
        , LU = 139
        , MO = 140
        , MK = 141
        , MG = 142
        , MW = 143
        , MV = 144
        , ML = 145
        , MT = 146
        , MH = 147
        , MQ = 148
        , MR = 149
        , MU = 150
        , YT = 151
        , FM = 152
        , MD = 153
        , MC = 154
        , MN = 155
        , ME = 156
        , MZ = 157
        , MM = 158
        , NA = 159
        , NR = 160
        , NP = 161
        , NL = 162
        , AN = 163
        , DF = 164
        , NZ = 165
        , NI = 166
        , NE = 167
        , NU = 168
        , NF = 169
        , KP = 170
        , MP = 171
        , NO = 172
        , OM = 173
        , PK = 174
        , PW = 175
        , PS = 176
        , PA = 177
        , PG = 178
        , PY = 179
        , PE = 180
        , PL = 181
        , PT = 182
        , PR = 183
        , QA = 184
        , RE = 185
        , RO = 186
        , RU = 187
        , BLM = 188
        , KN = 189
        , LC = 190
        , MAF = 191
        , PM = 192
        , WS = 193
        , SM = 194
        , ST = 195
        , SA = 196
        , SCT = 197
        , RS = 198
        , SC = 199
        , SL = 200
        , SK = 201
        , SI = 202
        , SB = 203
        , SO = 204
        , SGS = 205
        , KR = 206
        , SS = 207
        , ES = 208
        , LK = 209
        , SD = 210
        , SR = 211
        , SZ = 212
        , SE = 213
        , CH = 214
        , SY = 215
        , TJ = 216
        , TLS = 217
        , TG = 218
        , TO = 219
        , TT = 220
        , TR = 221
        , TM = 222
        , TC = 223
        , TV = 224
        , UA = 225
        , AE = 226
        , GB = 227
        , US = 228
        , UY = 229
        , UZ = 230
        , VU = 231
        , VA = 232
        , VE = 233
        , VG = 234
        , VI = 235
        , WF = 236
        , YE = 237
        , YU = 238
        , ZM = 239
        , EAZ = 240
        , ZW = 241
        , AQ = 242
        , BV = 243
        , CN = 244
        , EH = 245
        , FX = 246
        , HM = 247
        , IM = 248
        , IO = 249
        , KS = 250
        , PN = 251
        , SH = 252
        , SJ = 253
        , TF = 254
        , TK = 255
        , UM = 256
        , IC = 257
        , CW = 258
    }
}
