/*
 * Tests the contract helpers: the mark-list text that GetMarks reads and marksJion writes,
 * data-contract serialization of two enums, name masking, the MD5 request signature, JSON reading
 * with its fallback, and merchant codes of shop types. AllMarks is the catalogue that parsed ids
 * resolve against. Md5Hex recomputes the signature on its own, so the expected value does not come
 * from the code under test.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using JSON.GTA.API.Contract;
using Xunit;

namespace JSON.GTA.Tests
{
    public class ContractHelperTests
    {
        /// <summary>
        /// GetMarks matches a plain entry such as "2" by LocalSeqId and an entry starting with A by
        /// SeqId, as the tests below show.
        /// </summary>
        private static readonly MemberMark[] AllMarks =
        {
            new MemberMark { SeqId = 11, LocalSeqId = 1, ShortTitle = "红" },
            new MemberMark { SeqId = 12, LocalSeqId = 2, ShortTitle = "蓝" },
        };

        [Fact]
        public void GetMarks_reads_local_ids_online_marks_assembly_and_expiry()
        {
            // Two entries split on |. "2" is a local id with no date. The second holds A, then
            // yyMMddHHmm (2501020304 gives 2025-01-02 03:04), then SeqId 11, then -3 as assembly
            // and +2025-03-01 as expiry.
            var marks = ContractHelper.GetMarks("2|A250102030411-3+2025-03-01", AllMarks);

            Assert.Equal(2, marks.Count);
            // Results keep the order of the text, not of AllMarks.
            Assert.Equal(12, marks[0].SeqId);
            Assert.Null(marks[0].MarkDateTime);
            Assert.Equal(11, marks[1].SeqId);
            Assert.Equal(new DateTime(2025, 1, 2, 3, 4, 0), marks[1].MarkDateTime);
            Assert.Equal("3", marks[1].Assembly);
            // The assembly becomes a prefix of the catalogue's short title.
            Assert.Equal("三红", marks[1].ShortTitle);
            Assert.Equal(new DateTime(2025, 3, 1), marks[1].ExpirationTime);
            // The shared catalogue entry keeps its own title, so the result's title is not written
            // back into AllMarks.
            Assert.Equal("红", AllMarks[0].ShortTitle);
        }

        [Fact]
        public void GetMarks_skips_ids_that_match_no_mark()
        {
            // Unknown local and online ids are dropped rather than failing, and whitespace-only
            // text gives an empty list.
            Assert.Empty(ContractHelper.GetMarks("9|A99", AllMarks));
            Assert.Empty(ContractHelper.GetMarks(" ", AllMarks));
        }

        [Fact]
        public void MarksJion_writes_online_marks_that_GetMarks_reads_back()
        {
            var mark = new MemberMark { SeqId = 12, MarkDateTime = new DateTime(2024, 12, 31, 23, 59, 0), Assembly = "2" };

            string text = ContractHelper.marksJion(new[] { mark, new MemberMark { SeqId = 11 } });

            // The dated mark writes as A, the date 2412312359, SeqId 12 and -2. The undated one
            // writes as A11. The two are joined with |. Null input gives an empty string, not
            // null.
            Assert.Equal("A241231235912-2|A11", text);
            var back = ContractHelper.GetMarks(text, AllMarks);
            Assert.Equal(new[] { 12, 11 }, back.Select(m => m.SeqId));
            Assert.Equal(mark.MarkDateTime, back[0].MarkDateTime);
            Assert.Equal("二蓝", back[0].ShortTitle);
            Assert.Equal(string.Empty, ContractHelper.marksJion(null));

            // An expiry without a date: the text is longer than ten characters and holds no date.
            var expiring = new MemberMark { SeqId = 11, ExpirationTime = new DateTime(2025, 3, 1, 8, 0, 0) };
            var read = Assert.Single(ContractHelper.GetMarks(ContractHelper.marksJion(new[] { expiring }), AllMarks));
            Assert.Null(read.MarkDateTime);
            // The expiry keeps its time of day through the round trip.
            Assert.Equal(expiring.ExpirationTime, read.ExpirationTime);
        }

        [Fact]
        public void The_data_contract_serializer_takes_every_error_type_and_pay_status()
        {
            // Every member of both enums must survive a write and a read, so a new member the
            // serializer cannot write fails here.
            foreach (var value in Enum.GetValues(typeof(ErrorType)).Cast<object>().Concat(Enum.GetValues(typeof(GtaLogisticsPayStatus)).Cast<object>()))
            {
                var serializer = new DataContractSerializer(value.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.WriteObject(stream, value);
                    stream.Position = 0;
                    Assert.Equal(value, serializer.ReadObject(stream));
                }
            }
        }

        [Fact]
        public void HiddenChars_masks_the_middle_of_a_name_and_keeps_the_mail_domain()
        {
            // Nine characters before @ keep three at each end and mask three. The part from @ on
            // is untouched.
            Assert.Equal("abc***ghi@example.com", "abcdefghi@example.com".HiddenChars());
            // Eight characters keep two at each end and mask four.
            Assert.Equal("zh****an", "zhangsan".HiddenChars());
            Assert.Null(((string)null).HiddenChars());
        }

        [Fact]
        public void GetSignature_is_the_uppercase_md5_of_method_body_id_account_and_password()
        {
            var member = new MemberInfo(7, "alice", "secret");

            // The expected value is the uppercase-hex MD5 of method, body, member id, account and
            // password, joined without separators. An empty body adds nothing.
            Assert.Equal(Md5Hex("Login" + "a=1" + "7alicesecret"), ContractHelper.GetSignature(member, "Login", "a=1"));
            Assert.Equal(Md5Hex("Login7alicesecret"), ContractHelper.GetSignature(member, "Login", ""));
        }

        [Fact]
        public void Deserialize_falls_back_to_newtonsoft_and_reports_text_that_is_no_json()
        {
            // The data-contract reader refuses a bare ISO date for DateTime; Newtonsoft reads it.
            Assert.Equal(new DateTime(2025, 5, 6), ContractHelper.Deserialize<DateTime>("\"2025-05-06T00:00:00\""));
            Assert.True(ContractHelper.Deserialize<bool>("true"));

            // Text that neither reader accepts surfaces as ErrorMsgException, not as a parser
            // exception.
            Assert.Throws<ErrorMsgException>(() => ContractHelper.Deserialize<int>("<html>busy</html>"));
        }

        [Fact]
        public void GetMerchantCode_knows_the_two_aliexpress_shop_types_only()
        {
            // Ali maps to AECHOICE and AliChoice to AEFF. Any other type, such as Ebay, has no
            // code.
            Assert.Equal("AECHOICE", new ShopSimpleInfo { ShopType = (int)ShopType.Ali }.GetMerchantCode());
            Assert.Equal("AEFF", new ShopSimpleInfo { ShopType = (int)ShopType.AliChoice }.GetMerchantCode());
            Assert.Null(new ShopSimpleInfo { ShopType = (int)ShopType.Ebay }.GetMerchantCode());
        }

        /// <summary>
        /// MD5 of the UTF-8 bytes, each byte written as two uppercase hex digits.
        /// </summary>
        internal static string Md5Hex(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }
    }
}
