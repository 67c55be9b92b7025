/*
 * Defines the LogMessage request, which carries one message string from the player's device.
 */
using System;

namespace ApiProtocol {
    [System.Serializable, ProtocolMember("LogMessage")]
    public class ApiLogMessageRequest : BaseRequest {
        // プレイヤーの端末メッセージを指定
        public string message;

        public ApiLogMessageRequest() {}
    }
}
