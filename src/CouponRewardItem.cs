/*
 * One granted item in a coupon reward reply: an item code and its quantity.
 */
using System;

namespace ApiProtocol {
    [System.Serializable]
    public class CouponRewardItem {
        public int ItemType;                // アイテムコード
        public int ItemCount;               // 数量

        public CouponRewardItem() {}
    }
}
