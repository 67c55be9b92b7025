/*
 * Defines save-data transfer by key: DataPush uploads Base64-encoded save data, and DataPull asks
 * for the data under a key, which its reply returns in Base64.
 */
using System;

namespace ApiProtocol {
    [System.Serializable, ProtocolMember("DataPush")]
    public class ApiDataPushRequest : BaseRequest {
        // セーブデータのキーを指定
        public string key;

        // Base64エンコードされたセーブデータ
        public string base64;

        public ApiDataPushRequest() {}
    }

    [System.Serializable, ProtocolMember("DataPull")]
    public class ApiDataPullRequest : BaseRequest {
        // セーブデータのキーを指定
        public string key;

        public ApiDataPullRequest() {}
    }

    [System.Serializable]
    public class ApiDataPullNotify : BaseNotify {
        // Base64エンコードされたセーブデータ
        public string base64;

        public ApiDataPullNotify() {}
    }
}
