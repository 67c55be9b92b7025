/*
 * Defines the CouponRewardRequest, which sends a user ID and a coupon number, and its reply, which
 * lists the items the coupon grants.
 */
using System;
using System.Collections.Generic;

namespace ApiProtocol {

    [System.Serializable, ProtocolMember("CouponReward")]
    public class ApiCouponRewardRequest : BaseRequest {
        public string uid;              // ユーザーID
        public string coupon_no;        // クーポンNO

        public ApiCouponRewardRequest() {}
    }

    [System.Serializable]
    public class ApiCouponRewardNotify : BaseNotify {       // クーポンによる発行アイテム
        public List<CouponRewardItem> reward;

        public ApiCouponRewardNotify() {}
    }
}
