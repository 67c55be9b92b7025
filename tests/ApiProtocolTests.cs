/*
 * Checks the protocol the way callers use it: each request class must map to exactly one command
 * name through ProtocolMember, ApiResult codes must sort into success, error or network error, and
 * requests and answers must survive JSON round trips with their payloads nested as strings. Two
 * local classes probe attribute edge cases: several commands on one type, and a subclass of a
 * tagged request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ApiProtocol;
using Xunit;

namespace ApiProtocol.Tests {

    /// <summary>
    /// Two ProtocolMember attributes on one class compile only if the attribute allows multiple
    /// use; this type shows both names come back.
    /// </summary>
    [ProtocolMember("First"), ProtocolMember("Second")]
    public class TwoCommandRequest : BaseRequest {}

    /// <summary>
    /// Declares no attribute of its own; the tests expect it to report no command, so a tag on the
    /// base class must not pass to subclasses.
    /// </summary>
    public class DerivedPayOrderRequest : ApiPayOrderRequest {}

    public class ApiProtocolTests {
        /// <summary>
        /// IncludeFields makes System.Text.Json read and write public fields, which it skips by
        /// default.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        // 呼び出し側と同じ読み方でコマンド名を取り出す
        static string[] Commands(Type type) {
            return Attribute.GetCustomAttributes(type, typeof(ProtocolMember))
                .Cast<ProtocolMember>().Select(m => m.Command).ToArray();
        }

        /// <summary>
        /// Serializes with the runtime type so members declared on the concrete request class are
        /// written; passing only BaseRequest would limit the JSON to that type's members. Single
        /// makes a request with zero or several commands throw here.
        /// </summary>
        static ApiCommand Command(BaseRequest request, int seed) {
            return new ApiCommand {
                cmd = Commands(request.GetType()).Single(),
                seed = seed,
                data = JsonSerializer.Serialize(request, request.GetType(), options)
            };
        }

        [Theory]
        [InlineData(typeof(ApiCouponRewardRequest), "CouponReward")]
        [InlineData(typeof(ApiLogMessageRequest), "LogMessage")]
        [InlineData(typeof(ApiPayOrderRequest), "PayOrder")]
        [InlineData(typeof(ApiPayCancelRequest), "PayCancel")]
        [InlineData(typeof(ApiPayCompleteRequest), "PayComplete")]
        [InlineData(typeof(ApiDataPushRequest), "DataPush")]
        [InlineData(typeof(ApiDataPullRequest), "DataPull")]
        public void EachRequestGivesExactlyItsCommand(Type type, string command) {
            Assert.Equal(new[] { command }, Commands(type));
        }

        [Fact]
        public void ProtocolMemberRules() {
            Assert.Empty(Commands(typeof(ApiPayOrderNotify)));
            Assert.Empty(Commands(typeof(DerivedPayOrderRequest)));
            // Sorted before comparing because the order in which attributes come back is not
            // something to rely on.
            Assert.Equal(new[] { "First", "Second" }, Commands(typeof(TwoCommandRequest)).OrderBy(c => c));
        }

        [Fact]
        public void ResultCodes() {
            var ok = new ApiResult(ErrorType.Successed);
            var user = new ApiResult(ErrorType.NotExistsUser);
            Assert.True(ok.IsSuccess());
            Assert.False(ok.IsError());
            Assert.False(user.IsSuccess());
            Assert.True(user.IsError());
            Assert.Equal(2001, user.code);

            Assert.True(new ApiResult(0).IsSuccess());
            Assert.False(new ApiResult(-1).IsSuccess());
            Assert.True(new ApiResult(-1).IsError());

            // The checked bounds: 1 and 599 count as network errors, while 0, 600, 1000 and -1 do
            // not.
            foreach (var code in new[] { 1, 599 }) Assert.True(new ApiResult(code).IsNetworkError());
            foreach (var code in new[] { 0, 600, 1000, -1 }) Assert.False(new ApiResult(code).IsNetworkError());
        }

        [Fact]
        public void RequestAndAnswerSurviveTheWire() {
            var coupon = new ApiCouponRewardRequest { uid = "u1", coupon_no = "C-100" };
            var order = new ApiPayOrderRequest { user_id = "u1", store_type = STORE_TYPE.APPLE, product_id = "gem_100" };

            var text = JsonSerializer.Serialize(Command(coupon, 42), options);
            var sent = JsonSerializer.Deserialize<ApiCommand>(text, options);
            Assert.Equal("CouponReward", sent.cmd);
            Assert.Equal(42, sent.seed);
            Assert.Contains("\"coupon_no\":\"C-100\"", sent.data);
            var request = JsonSerializer.Deserialize<ApiCouponRewardRequest>(sent.data, options);
            Assert.Equal("u1", request.uid);
            Assert.Equal("C-100", request.coupon_no);

            var orderData = Command(order, 7).data;
            // The enum goes out as a number, so APPLE is written as 2; renumbering STORE_TYPE
            // would change what is on the wire.
            Assert.Contains("\"store_type\":2", orderData);
            var orderBack = JsonSerializer.Deserialize<ApiPayOrderRequest>(orderData, options);
            Assert.Equal(STORE_TYPE.APPLE, orderBack.store_type);
            Assert.Equal("gem_100", orderBack.product_id);

            var notify = new ApiCouponRewardNotify {
                reward = new List<CouponRewardItem> {
                    new CouponRewardItem { ItemType = 10, ItemCount = 3 },
                    new CouponRewardItem { ItemType = 20, ItemCount = 1 }
                }
            };
            // The notify is serialized into the data string first, then the whole result is
            // serialized again, matching the escaped nesting a real answer carries.
            var answer = new ApiResult(ErrorType.Successed) { data = JsonSerializer.Serialize(notify, options) };
            var received = JsonSerializer.Deserialize<ApiResult>(JsonSerializer.Serialize(answer, options), options);
            Assert.True(received.IsSuccess());
            Assert.Contains("\"ItemType\":10", received.data);
            var items = JsonSerializer.Deserialize<ApiCouponRewardNotify>(received.data, options).reward;
            Assert.Equal(new[] { (10, 3), (20, 1) }, items.Select(i => (i.ItemType, i.ItemCount)));
        }
    }
}
