/*
 * Defines the request and reply pairs for an in-app purchase. PayOrder names a user, a store and a
 * product, and its reply returns a newly generated order ID. PayCancel sends an order ID with a
 * reason. PayComplete sends the order ID the device issued, together with the receipt and the
 * signature. Each reply carries an order ID.
 */
using System;

namespace ApiProtocol {
    [System.Serializable, ProtocolMember("PayOrder")]
    public class ApiPayOrderRequest : BaseRequest {
        // 注文を行うユーザ
        public string user_id;

        // 購入を行うストア
        public STORE_TYPE store_type;

        // 購入を行うプロダクトのID
        public string product_id;

        public ApiPayOrderRequest() {}
    }

    [System.Serializable]
    public class ApiPayOrderNotify: BaseNotify {
        // 新しく生成された注文ID
        public string order_id;

        public ApiPayOrderNotify() {}
    }

    [System.Serializable, ProtocolMember("PayCancel")]
    public class ApiPayCancelRequest : BaseRequest {
        // キャンセルする注文ID
        public string order_id;

        // キャンセル理由
        public string reason;

        public ApiPayCancelRequest() {}
    }

    [System.Serializable]
    public class ApiPayCancelNotify: BaseNotify {
        // 対応された注文ID
        public string order_id;

        public ApiPayCancelNotify() {}
    }

    [System.Serializable, ProtocolMember("PayComplete")]
    public class ApiPayCompleteRequest : BaseRequest {
        // 購入時にデバイスで発行された注文ID
        public string order_id;

        // デバイスで取得した署名付きレシートデータ
        public string receipt;

        // レシート整合性検証のための署名情報
        public string signature;

        public ApiPayCompleteRequest() {}
    }

    [System.Serializable]
    public class ApiPayCompleteNotify: BaseNotify {
        /// <summary>
        /// The order ID this completion reply refers to, in the same field as the other two
        /// replies.
        /// </summary>
        public string order_id;

        public ApiPayCompleteNotify() {}
    }
}
