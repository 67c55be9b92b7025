/*
 * Builds one pay-order request and wraps it as a command whose data is the request's own JSON
 * text, then reads a canned answer in two passes: first the result envelope, then its data string
 * as the order notify.
 */
using System;
using System.Linq;
using System.Text.Json;
using ApiProtocol;

// 呼び出し側の役割を一度だけ行う: リクエストを組み立てて送る形のJSONにし、返ってきた結果を読む
var options = new JsonSerializerOptions { IncludeFields = true };

var request = new ApiPayOrderRequest { user_id = "user-1", store_type = STORE_TYPE.GOOGLE, product_id = "gem_100" };
// Single throws unless the type carries exactly one ProtocolMember, so the command name sent is
// never ambiguous.
var member = (ProtocolMember)Attribute.GetCustomAttributes(typeof(ApiPayOrderRequest), typeof(ProtocolMember)).Single();
var command = new ApiCommand { cmd = member.Command, seed = 1, data = JsonSerializer.Serialize(request, options) };
Console.WriteLine("send: " + JsonSerializer.Serialize(command, options));

// Here data is JSON held as an escaped string, which is why result.data needs its own Deserialize
// below.
var answer = "{\"success\":true,\"code\":0,\"message\":null,\"data\":\"{\\\"order_id\\\":\\\"order-0001\\\"}\"}";
var result = JsonSerializer.Deserialize<ApiResult>(answer, options);
var notify = JsonSerializer.Deserialize<ApiPayOrderNotify>(result.data, options);
Console.WriteLine("success: " + result.IsSuccess() + ", order_id: " + notify.order_id);

Console.WriteLine("protocol: " + ApiVersion.Version + " (" + ApiVersion.VCode + ")");
