/*
 * Runs one method of each client against the local stub server. Each test sets a reply with
 * Stub.Reply, calls the client, then reads back the request the stub recorded through
 * Stub.LastCall, checking both the fields sent and the parsed result. The stub recomputes each
 * request's MD5 signature from members.txt and answers a mismatch with an error, so a returned
 * value also shows that the client signed the body as the stub reads it. Parameters is filled only
 * for GETs and form bodies, so JSON bodies are checked through Body.
 */
using System;
using System.Collections.Generic;
using JSON.GTA.API.Contract;
using JSON.GTA.API.Contract.Client;
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Entity.Collection;
using JSON.GTA.API.Contract.Entity.SkuPairing;
using JSON.GTA.API.Contract.Enum;
using Xunit;

namespace JSON.GTA.Tests
{
    /// <summary>
    /// The clients of 001's Client/ folder, each calling one method against the stand-in: the
    /// call it recorded, and the result parsed from the reply.
    /// </summary>
    public class ClientFolderTests
    {
        /// <summary>
        /// Every test here uses this member; the MemberId assert below shows its id is 42, and the
        /// stub signs requests with the line for that id in members.txt.
        /// </summary>
        private static readonly string Uri = Stub.ApiUri;
        private static readonly MemberInfo Member = Stub.Member;

        [Fact]
        public void AuthorizationClient_GetCode()
        {
            Stub.Reply("Authorization", "GetCode", "\"code-55\"");
            // The reply comes back only when the stand-in accepted the signature over the query.
            Assert.Equal("code-55", new AuthorizationClient(Uri, Member).GetCode(55));
            var call = Stub.LastCall("Authorization", "GetCode");
            Assert.Equal("GET", call.HttpMethod);
            // A GET has no body, so the stub rebuilds Body from the query without m, id and s;
            // this shows Identification is the only field GetCode sent.
            Assert.Equal("Identification=55", call.Body);
        }

        [Fact]
        public void BarcodePrintingClient_GetList_posts_without_fields()
        {
            // The reply holds one item, so Assert.Single also checks that the JSON array is parsed
            // into a list.
            Stub.Reply("BarcodePrinting", "GetList", "[{\"Id\":81}]");
            Assert.Equal(81, Assert.Single(new BarcodePrintingClient(Uri, Member).GetList()).Id);
            Assert.Equal("POST", Stub.LastCall("BarcodePrinting", "GetList").HttpMethod);
        }

        [Fact]
        public void BarcodePrintingClient_Add_sends_the_font_zoom_of_a_new_template()
        {
            Stub.Reply("BarcodePrinting", "Add", "true");
            Assert.True(new BarcodePrintingClient(Uri, Member).Add(new BarcodePrintingData()));
            // FontSize 13 over one column.
            Assert.Contains("\"FontZoom\":13", Stub.LastCall("BarcodePrinting", "Add").Parameters["data"]);
        }

        [Fact]
        public void CollectionBoxClient_Exists()
        {
            Stub.Reply("CollectionBox", "Exists", "true");
            // The enum goes out by name, not by number, and the URL's ':' and '/' survive because
            // the stub decodes the form body with ParseQueryString.
            Assert.True(new CollectionBoxClient(Uri, Member).Exists(PlatFormType.TaoBao, "https://item.example/1"));
            var call = Stub.LastCall("CollectionBox", "Exists");
            Assert.Equal("https://item.example/1", call.Parameters["Url"]);
            Assert.Equal("TaoBao", call.Parameters["PlatFormType"]);
        }

        [Fact]
        public void CombinationFilterClient_SetEnable()
        {
            Stub.Reply("CombinationFilter", "SetEnable", "true");
            Assert.True(new CombinationFilterClient(Uri, Member).SetEnable(19, false));
            var call = Stub.LastCall("CombinationFilter", "SetEnable");
            Assert.Equal("19", call.Parameters["Id"]);
            // The boolean is expected as capitalised 'False', whereas the MsOrderClient test
            // expects a lowercase 'true'.
            Assert.Equal("False", call.Parameters["IsEnable"]);
        }

        [Fact]
        public void ErpLoginClient_SetNickname_posts_json_and_reads_json()
        {
            Stub.Reply("ErpLogin", "SetNickname", "true");
            Assert.True(new ErpLoginClient(Uri, Member).SetNickname(new ErpShopNicknameReq()));
            var call = Stub.LastCall("ErpLogin", "SetNickname");
            // A JSON body leaves Parameters empty in the stub, so the request is checked through
            // Body; a new ErpShopNicknameReq is expected to serialize to '{}'. MemberId is read
            // from the id query field.
            Assert.Equal("{}", call.Body);
            Assert.Equal(42, call.MemberId);
        }

        [Fact]
        public void ErrorRecordClient_Save()
        {
            Stub.Reply("ErrorRecord", "Save", "true");
            Assert.True(new ErrorRecordClient(Uri, Member).Save("2.3", "boom & bust"));
            var call = Stub.LastCall("ErrorRecord", "Save");
            Assert.Equal("2.3", call.Parameters["version"]);
            // The ampersand has to be percent-encoded in the form body; sent raw, ParseQueryString
            // would cut message at 'boom ' and read ' bust' as a field of its own.
            Assert.Equal("boom & bust", call.Parameters["message"]);
        }

        [Fact]
        public void GtaLoginClient_Login_through_json_and_UpdateGroupId_through_the_form()
        {
            Stub.Reply("GtaLogin", "Login", "{\"Id\":12,\"Account\":\"carol\",\"Password\":\"P\"}");
            Stub.Reply("GtaLogin", "UpdateGroupId", "true");
            var client = new GtaLoginClient(Uri, Member);

            var member = client.Login(new GtaLoginReq());
            Assert.Equal(12, member.Id);
            Assert.Equal("carol", member.Account);
            // Login sends its request as JSON, while UpdateGroupId on the same client sends form
            // fields, so both formats are checked on one client.
            Assert.Equal("{}", Stub.LastCall("GtaLogin", "Login").Body);

            Assert.True(client.UpdateGroupId(4, 9));
            var call = Stub.LastCall("GtaLogin", "UpdateGroupId");
            Assert.Equal("4", call.Parameters["shopId"]);
            Assert.Equal("9", call.Parameters["groupId"]);
        }

        [Fact]
        public void GtaLoginClient_LoginForThirdParty_refuses_an_unknown_kind_before_sending()
        {
            var request = new GtaLoginForThirdPartyReq { PartyKinds = 0, Identity = "qq-1" };
            // PartyKinds 0 is refused on the client side. The stub records every request that
            // reaches a handler, even ones it rejects, so zero recorded calls shows that nothing
            // was sent.
            Assert.Throws<ErrorMsgException>(() => new GtaLoginClient(Uri, Member).LoginForThirdParty(request));
            Assert.Equal(0, Stub.CountCalls("GtaLogin", "LoginForThirdParty", c => true));
        }

        [Fact]
        public void JsonClient_refuses_a_null_member()
        {
            // The null check runs in the constructor, before any method is called.
            Assert.Throws<ArgumentNullException>(() => new ErpLoginClient(Uri, null));
        }

        [Fact]
        public void GtaNoticeClient_SetIsDisplay()
        {
            // The handler name is the file name of the .ashx path the client requests, so it can
            // end in Handler, as here.
            Stub.Reply("GtaNoticeHandler", "SetIsDisplay", "true");
            Assert.True(new GtaNoticeClient(Uri, Member).SetIsDisplay(23, true));
            var call = Stub.LastCall("GtaNoticeHandler", "SetIsDisplay");
            Assert.Equal("23", call.Parameters["id"]);
            Assert.Equal("True", call.Parameters["isDisplay"]);
        }

        [Fact]
        public void ImportRecordClient_GetList()
        {
            Stub.Reply("ImportRecord", "GetList", "[{\"UserId\":42,\"ShopId\":7,\"ProductIdentity\":\"p-1\"}]");
            var record = Assert.Single(new ImportRecordClient(Uri, Member).GetList(1001));
            Assert.Equal("1001", Stub.LastCall("ImportRecord", "GetList").Parameters["ProductId"]);
            Assert.Equal(7, record.ShopId);
            Assert.Equal("p-1", record.ProductIdentity);
        }

        [Fact]
        public void LanShouPeopleOperationClient_Delete()
        {
            Stub.Reply("LanShouPeopleOperation", "Delete", "true");
            Assert.True(new LanShouPeopleOperationClient(Uri, Member).Delete(new LanShouPeople()));
            // An entity goes into a single form field as JSON text, and a new LanShouPeople is
            // expected to serialize to '{}'.
            Assert.Equal("{}", Stub.LastCall("LanShouPeopleOperation", "Delete").Parameters["lanShouPeople"]);
        }

        [Fact]
        public void LogisticsAccountsClient_GetSetting()
        {
            Stub.Reply("LogisticsAccounts", "GetSetting", "\"on\"");
            Assert.Equal("on", new LogisticsAccountsClient(Uri, Member).GetSetting(5));
            // The reply is a quoted JSON string, and GetSetting is expected to return it without
            // the quotes.
            Assert.Equal("5", Stub.LastCall("LogisticsAccounts", "GetSetting").Parameters["key"]);
        }

        [Fact]
        public void LogisticsFreightClient_GeneratePassword()
        {
            Stub.Reply("LogisticsFreight", "GeneratePassword", "\"PW-1\"");
            Assert.Equal("PW-1", new LogisticsFreightClient(Uri, Member).GeneratePassword(new[] { 3, 4 }));
            // An int array travels as JSON text inside one form field, here '[3,4]'.
            Assert.Equal("[3,4]", Stub.LastCall("LogisticsFreight", "GeneratePassword").Parameters["FilterInfoId"]);
        }

        [Fact]
        public void LogisticsRuleClient_Delete()
        {
            Stub.Reply("LogisticsRule", "Delete", "true");
            Assert.True(new LogisticsRuleClient(Uri, Member).Delete(27));
            Assert.Equal("27", Stub.LastCall("LogisticsRule", "Delete").Parameters["Id"]);
        }

        [Fact]
        public void OrderFilterClient_CopyByPassword()
        {
            Stub.Reply("OrderFilter", "CopyByPassword", "true");
            Assert.True(new OrderFilterClient(Uri, Member).CopyByPassword("share-77"));
            Assert.Equal("share-77", Stub.LastCall("OrderFilter", "CopyByPassword").Parameters["password"]);
        }

        [Fact]
        public void ProductOptimizationClient_SetIsOptimization()
        {
            Stub.Reply("ProductOptimization", "SetIsOptimization", "true");
            Assert.True(new ProductOptimizationClient(Uri, Member).SetIsOptimization(2, new long[] { 900, 901 }));
            var call = Stub.LastCall("ProductOptimization", "SetIsOptimization");
            Assert.Equal("2", call.Parameters["shopid"]);
            // Both the id and the long array go in lowercase-named form fields; the array is sent
            // as JSON.
            Assert.Equal("[900,901]", call.Parameters["productids"]);
        }

        [Fact]
        public void ProhibitedClient_DeleteWhiteWordsByIds()
        {
            Stub.Reply("Prohibited", "DeleteWhiteWordsByIds", "true");
            Assert.True(new ProhibitedClient(Uri, Member).DeleteWhiteWordsByIds(new List<int> { 8, 9 }));
            Assert.Equal("[8,9]", Stub.LastCall("Prohibited", "DeleteWhiteWordsByIds").Parameters["ids"]);
        }

        [Fact]
        public void SkuPairingClient_Delete()
        {
            Stub.Reply("SkuPairingHandler", "Delete", "{}");
            // The client method DeleteSelected calls the server method Delete, so the reply and
            // the recorded call both use that name.
            Assert.NotNull(new SkuPairingClient(Uri, Member).DeleteSelected(new DeleteSelectRequest()));
            Assert.Equal("{}", Stub.LastCall("SkuPairingHandler", "Delete").Parameters["deleteSelectRequest"]);
        }

        [Fact]
        public void UnbindingClient_Save()
        {
            Stub.Reply("UntieHandler", "Save", "true");
            Assert.True(new UnbindingClient(Uri, Member).Save(new UnbindingReasonInfo()));
            // UnbindingClient requests the UntieHandler handler, and the reason entity is sent as
            // JSON in the field Reason.
            Assert.Equal("{}", Stub.LastCall("UntieHandler", "Save").Parameters["Reason"]);
        }

        [Fact]
        public void WeChatMemberClient_Delete()
        {
            Stub.Reply("WeChatMember", "Delete", "true");
            Assert.True(new WeChatMemberClient(Uri, Member).Delete(33));
            Assert.Equal("33", Stub.LastCall("WeChatMember", "Delete").Parameters["id"]);
        }

        [Fact]
        public void WordOfCommandClient_Create()
        {
            Stub.Reply("WordOfCommandHandler", "Create", "\"#CMD1\"");
            // The enum name and a one-element JSON array both go out as form fields, and the
            // quoted reply is unwrapped to '#CMD1'.
            Assert.Equal("#CMD1", new WordOfCommandClient(Uri, Member).Create(ShareRecordType.SMTOrderRule, new[] { 5 }));
            var call = Stub.LastCall("WordOfCommandHandler", "Create");
            Assert.Equal("SMTOrderRule", call.Parameters["shareType"]);
            Assert.Equal("[5]", call.Parameters["content"]);
        }
    }
}
