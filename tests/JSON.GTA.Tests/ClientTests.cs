/*
 * Runs one method of each remaining client against the local stub server and checks both the
 * recorded request and the parsed reply. It also covers three failure paths: a signature the stub
 * rejects, an argument check that throws before sending, and a method with no reply that is
 * retried until the client fails. The stub records each request before it checks the signature or
 * looks for a reply, so CountCalls also counts rejected and unanswered requests.
 */
using System;
using System.Net;
using JSON.GTA.API.Contract;
using Xunit;

namespace JSON.GTA.Tests
{
    /// <summary>
    /// The clients of 001 outside Client/, each calling one method against the stand-in: the call
    /// it recorded, and the result parsed from the reply.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// These are the same address and member as in ClientFolderTests; the MemberId assert below
        /// shows the member's id is 42.
        /// </summary>
        private static readonly string Uri = Stub.ApiUri;
        private static readonly MemberInfo Member = Stub.Member;

        [Fact]
        public void TradeClient_GetBuyer2()
        {
            // DoWork methods are named like 'Trade.GetBuyer2'. The stub accepts the dot because
            // Path.GetFileName leaves that name unchanged, and it answers from
            // Trade.GetBuyer2.json. The short reply keys ID, BLI and BN are expected to fill
            // BuyerId and BuyerName.
            Stub.Reply("DoWork", "Trade.GetBuyer2", "{\"ID\":77,\"BLI\":\"cn-buyer\",\"BN\":\"Li\"}");
            var buyer = new TradeClient(Uri, Member).GetBuyer2(5, "cn-buyer");
            var call = Stub.LastCall("DoWork", "Trade.GetBuyer2");
            Assert.Equal(42, call.MemberId);
            Assert.Equal("5", call.Parameters["shopId"]);
            Assert.Equal("cn-buyer", call.Parameters["buyerLoginId"]);
            Assert.Equal(77, buyer.BuyerId);
            Assert.Equal("Li", buyer.BuyerName);
        }

        [Fact]
        public void WeChatClient_TryGetMember()
        {
            // The reply is bare text rather than a quoted JSON string as in other tests, and the
            // client is expected to return it as is.
            Stub.Reply("WeChatQrCode", "TryGetMember", "wx-9");
            Assert.Equal("wx-9", new WeChatClient(Uri, Member).TryGetMember(9));
            Assert.Equal("9", Stub.LastCall("WeChatQrCode", "TryGetMember").Parameters["mid"]);
        }

        [Fact]
        public void CommonClient_RecordSubmitLogisticsItems()
        {
            Stub.Reply("Common", "RecordSubmitLogisticsItems", "true");
            Assert.True(new CommonClient(Uri, Member).RecordSubmitLogisticsItems(3, "YunExpress", new[] { "A1", "B2" }));
            var call = Stub.LastCall("Common", "RecordSubmitLogisticsItems");
            Assert.Equal("3", call.Parameters["shopId"]);
            Assert.Equal("YunExpress", call.Parameters["logisticsCompany"]);
            // A string array is sent as JSON with each item quoted.
            Assert.Equal("[\"A1\",\"B2\"]", call.Parameters["orderIds"]);
        }

        [Fact]
        public void LoginClient_Login()
        {
            Stub.Reply("DoWork", "Login", "{\"Id\":8,\"Account\":\"bob\",\"Password\":\"HASH\"}");
            var member = new LoginClient(Uri, Member).Login("bob", "pw", "2.1");
            var call = Stub.LastCall("DoWork", "Login");
            Assert.Equal("bob", call.Parameters["account"]);
            Assert.Equal("pw", call.Parameters["password"]);
            Assert.Equal("2.1", call.Parameters["version"]);
            Assert.Equal(8, member.Id);
            Assert.Equal("bob", member.Account);
            Assert.Equal("HASH", member.Password);
        }

        [Fact]
        public void MemberClient_ChangePassword()
        {
            Stub.Reply("DoWork", "Member.ChangePassword", "true");
            Assert.True(new MemberClient(Uri, Member).ChangePassword("n3w"));
            Assert.Equal("n3w", Stub.LastCall("DoWork", "Member.ChangePassword").Parameters["newPassword"]);
        }

        [Fact]
        public void ShopClient_UpdateNickname()
        {
            Stub.Reply("ShopHandle", "UpdateNickname", "true");
            // The Chinese nickname survives the trip because the stub reads the body as UTF-8 and
            // ParseQueryString decodes percent escapes as UTF-8.
            Assert.True(new ShopClient(Uri, Member).UpdateNickname(12, "小店"));
            var call = Stub.LastCall("ShopHandle", "UpdateNickname");
            Assert.Equal("12", call.Parameters["shopId"]);
            Assert.Equal("小店", call.Parameters["nickname"]);
        }

        [Fact]
        public void InventoryClient_AddCategory()
        {
            Stub.Reply("Inventory", "AddCategory", "31");
            Assert.Equal(31, new InventoryClient(Uri, Member).AddCategory("Shoes", null));
            var call = Stub.LastCall("Inventory", "AddCategory");
            Assert.Equal("Shoes", call.Parameters["categoryName"]);
            // A null argument leaves the field out. NameValueCollection gives null for a missing
            // key, while a field sent empty would decode as an empty string.
            Assert.Null(call.Parameters["sort"]);
        }

        [Fact]
        public void InventoryClient_GetInventoryRecord2_sends_its_sku()
        {
            Stub.Reply("Inventory", "GetInventoryRecord2", "{}");
            new InventoryClient(Uri, Member).GetInventoryRecord2(1, 10, "red", OrderBy.Desc, "SKU-9", null, InventorySearchType.Sku);
            var call = Stub.LastCall("Inventory", "GetInventoryRecord2");
            Assert.Equal("SKU-9", call.Parameters["sku"]);
            // The enum argument goes out by name, here 'Desc'.
            Assert.Equal("Desc", call.Parameters["orderBy"]);
        }

        [Fact]
        public void LogisticsClient_GetAccounts_with_the_list_result_type()
        {
            Stub.Reply("Logistics", "GetAccounts", "[{},{}]");
            // The reply holds two empty objects, so only the array length is checked.
            Assert.Equal(2, new LogisticsClient(Uri, Member).GetAccounts(4).Length);
            Assert.Equal("4", Stub.LastCall("Logistics", "GetAccounts").Parameters["logisticsCompany"]);
        }

        [Fact]
        public void MarketingClient_DelModule_through_StrResult()
        {
            Stub.Reply("MarketingHandler", "DelModule", "true");
            Assert.True(new MarketingClient(Uri, Member).DelModule(66));
            Assert.Equal("66", Stub.LastCall("MarketingHandler", "DelModule").Parameters["Id"]);
        }

        [Fact]
        public void MsPackageClient_QueryLogisticsNo()
        {
            Stub.Reply("MsPackageHandler", "QueryLogisticsNo", "[\"LP001\",\"LP002\"]");
            Assert.Equal(new[] { "LP001", "LP002" }, new MsPackageClient(Uri, Member).QueryLogisticsNo("batch-7"));
            Assert.Equal("batch-7", Stub.LastCall("MsPackageHandler", "QueryLogisticsNo").Parameters["BName"]);
        }

        [Fact]
        public void MsOrderClient_BuildPackage()
        {
            Stub.Reply("MsOrderHandle", "BuildPackage", "{\"Result\":[{\"Key\":100,\"Value\":{\"Key\":500,\"Value\":\"ok\"}}]}");
            var result = new MsOrderClient(Uri, Member).BuildPackage(new long[] { 100, 101 }, true);
            var call = Stub.LastCall("MsOrderHandle", "BuildPackage");
            Assert.Equal("[100,101]", call.Parameters["orders"]);
            // This client writes the boolean in lowercase, unlike the 'False' that
            // CombinationFilterClient sends. The reply nests one key-value pair inside another,
            // 100 to (500, 'ok'), and the asserts below walk both levels.
            Assert.Equal("true", call.Parameters["isRePackage"]);
            var entry = Assert.Single(result.Result);
            Assert.Equal(100, entry.Key);
            Assert.Equal(500, entry.Value.Key);
            Assert.Equal("ok", entry.Value.Value);
        }

        [Fact]
        public void MsShopClient_UpdateNickname_with_the_json_transfer_format()
        {
            Stub.Reply("MsShopHandle", "UpdateNickname", "true");
            Assert.True(new MsShopClient(Uri, Member).UpdateNickname(8, "nick"));
            var call = Stub.LastCall("MsShopHandle", "UpdateNickname");
            // The stub fills Parameters only for a GET or a form-encoded body, so these asserts
            // need the values to arrive as form fields, whatever transfer format the client uses.
            Assert.Equal("8", call.Parameters["shopId"]);
            Assert.Equal("nick", call.Parameters["nickName"]);
        }

        [Fact]
        public void OrderClient_DeleteAllCustoms()
        {
            Stub.Reply("OrderHandle", "DeleteAllCustoms", "true");
            Assert.True(new OrderClient(Uri, Member).DeleteAllCustoms(14));
            Assert.Equal("14", Stub.LastCall("OrderHandle", "DeleteAllCustoms").Parameters["shopId"]);
        }

        [Fact]
        public void ProductClient_SelectProductMark()
        {
            Stub.Reply("ProductHandle", "SelectProductMark", "{\"ShopId\":15,\"ProductId\":9001,\"MarkItems\":[1,4]}");
            var mark = new ProductClient(Uri, Member).SelectProductMark(15, 9001);
            var call = Stub.LastCall("ProductHandle", "SelectProductMark");
            Assert.Equal("15", call.Parameters["shopId"]);
            Assert.Equal("9001", call.Parameters["productId"]);
            Assert.Equal(9001, mark.ProductId);
            Assert.Equal(new[] { 1, 4 }, mark.MarkItems);
        }

        [Fact]
        public void PmsProductClient_SelectPMSProductRelation()
        {
            Stub.Reply("PmsProduct", "SelectPMSProductRelation", "3");
            Assert.Equal(3, new PmsProductClient(Uri, Member).SelectPMSProductRelation(new RelationProduct(2, ShopType.Ali, "p-555") { PmsId = 555 }));
            // The product field holds JSON. Deserializing it with ContractHelper checks that both
            // the shop id 2 from the constructor and the PmsId set afterwards were sent.
            var product = ContractHelper.Deserialize<RelationProduct>(Stub.LastCall("PmsProduct", "SelectPMSProductRelation").Parameters["product"]);
            Assert.Equal(555, product.PmsId);
            Assert.Equal(2, product.ShopId);
        }

        [Fact]
        public void ModuleClient_Query()
        {
            Stub.Reply("Module", "Query", "[{\"Id\":\"6f9619ff-8b86-d011-b42d-00c04fc964ff\",\"PackageId\":4,\"Title\":\"批量\"}]");
            var module = Assert.Single(new ModuleClient(Uri, Member).Query());
            Assert.Equal(new Guid("6f9619ff-8b86-d011-b42d-00c04fc964ff"), module.Id);
            Assert.Equal("批量", module.Title);
            // An empty Body means Query sent no fields at all; the reply's Id string is expected
            // to parse as a Guid.
            Assert.Empty(Stub.LastCall("Module", "Query").Body);
        }

        [Fact]
        public void GtaTemplateInfoClient_ExistName()
        {
            Stub.Reply("GtaTemplate", "ExistName", "true");
            Assert.True(new GtaTemplateInfoClient(Uri, Member).ExistName("运费模板", TemplateType.NewNationalQuoteTemp));
            var call = Stub.LastCall("GtaTemplate", "ExistName");
            Assert.Equal("运费模板", call.Parameters["name"]);
            Assert.Equal("NewNationalQuoteTemp", call.Parameters["type"]);
        }

        [Fact]
        public void GTAErrorHelpClient_GetErrorHelp()
        {
            Stub.Reply("ErrorHelpHandle", "GetErrorHelp", "{\"ErrorId\":404,\"ErrorMessage\":\"找不到\",\"HelpUrl\":\"/help/404\"}");
            var help = new GTAErrorHelpClient(Uri, Member).GetErrorHelp(404);
            Assert.Equal("404", Stub.LastCall("ErrorHelpHandle", "GetErrorHelp").Parameters["errorId"]);
            Assert.Equal("找不到", help.ErrorMessage);
            Assert.Equal("/help/404", help.HelpUrl);
        }

        [Fact]
        public void BlackListClient_GetBlackList()
        {
            Stub.Reply("BlackListHandler", "GetBlackList", "{\"SeqId\":21,\"BuyerId\":\"bad-buyer\",\"ShopType\":1}");
            var entry = new BlackListClient(Uri, Member).GetBlackList("bad-buyer");
            Assert.Equal("bad-buyer", Stub.LastCall("BlackListHandler", "GetBlackList").Parameters["buyerId"]);
            Assert.Equal(21, entry.SeqId);
            // The reply gives ShopType as the number 1, and the assert expects it to be read as
            // ShopType.Ali.
            Assert.Equal(ShopType.Ali, entry.ShopType);
        }

        [Fact]
        public void BatchEditTempClient_ExistName()
        {
            Stub.Reply("BatchEditTemp", "ExistName", "false");
            Assert.False(new BatchEditTempClient(Uri, Member).ExistName("批量改价"));
            Assert.Equal("批量改价", Stub.LastCall("BatchEditTemp", "ExistName").Parameters["name"]);
        }

        [Fact]
        public void AddressInfoClient_DeleteAddressInfo()
        {
            Stub.Reply("AddressInfoHandler", "DeleteAddressInfo", "true");
            Assert.True(new AddressInfoClient(Uri, Member).DeleteAddressInfo(17));
            Assert.Equal("17", Stub.LastCall("AddressInfoHandler", "DeleteAddressInfo").Parameters["id"]);
        }

        [Fact]
        public void ChinaPostClinet_UseNumbers()
        {
            var batch = Guid.NewGuid();
            Stub.Reply("ChinaPost", "UseNumbers", "[\"RR1CN\",\"RR2CN\"]");
            Assert.Equal(new[] { "RR1CN", "RR2CN" }, new ChinaPostClinet(Uri, Member).UseNumbers(6, ChinaPostNumberType.Enhanced, "ops", 2, batch));
            var call = Stub.LastCall("ChinaPost", "UseNumbers");
            Assert.Equal("Enhanced", call.Parameters["numberType"]);
            Assert.Equal("2", call.Parameters["useCount"]);
            // The Guid is compared in its default ToString form, so the client must send it in
            // that same format.
            Assert.Equal(batch.ToString(), call.Parameters["batchNumber"]);
        }

        [Fact]
        public void A_member_the_server_does_not_know_gets_the_servers_error_message()
        {
            // A reply is set here, so the only thing that can fail is the signature.
            Stub.Reply("DoWork", "Member.ChangeSecondaryPassword", "true");
            // This member has the same id as the shared member but a different password. The stub
            // signs with the line for id 42 in members.txt, gets a different MD5, and answers with
            // its error JSON. The test expects that JSON's Message, 签名错误 ('signature error'), as
            // the exception message.
            var stranger = new MemberInfo(42, "tester", "not-the-password");
            var error = Assert.Throws<ErrorMsgException>(() => new MemberClient(Uri, stranger).ChangeSecondaryPassword("x"));
            Assert.Equal("签名错误", error.Message);
        }

        [Fact]
        public void A_local_argument_check_throws_before_any_request()
        {
            // The client rejects these arguments itself with ArgumentOutOfRangeException, and zero
            // recorded calls shows the check ran before any request.
            Assert.Throws<ArgumentOutOfRangeException>(() => new TradeClient(Uri, Member).GetBuyers(1, 0, 3, "", SortFieldForBuyer.TotalAmount, OrderBy.Asc));
            Assert.Equal(0, Stub.CountCalls("DoWork", "Trade.GetBuyers", c => true));
        }

        [Fact]
        public void A_method_without_a_reply_is_tried_retryCount_times_then_throws()
        {
            // No reply is set for Trade.DeleteGroup, so the stub answers each attempt with 404;
            // the client is expected to try three times and then let the WebException out.
            Assert.Throws<WebException>(() => new TradeClient(Uri, Member).DeleteGroup(3, 4242));
            // The filter counts only attempts that carry this test's groupId, 4242.
            Assert.Equal(3, Stub.CountCalls("DoWork", "Trade.DeleteGroup", c => c.Parameters["groupId"] == "4242"));
        }
    }
}
