/*
 * Holds the shared protocol types: the empty base classes that the requests and replies derive
 * from, the ApiSignature, ApiCommand and ApiSession data classes, a result wrapper with its error
 * codes, enums for store and order state, and version constants. ApiResult sets success from the
 * code, and the numeric ranges of ErrorType group codes into network, server and data errors.
 */
using System;

namespace ApiProtocol {
    [System.Serializable]
    public class BaseRequest {
        public BaseRequest() {}
    }

    [System.Serializable]
    public class BaseNotify {
        public BaseNotify() {}
    }

    [System.Serializable]
    public class ApiSignature {
        public string aid;
        public string sid;
        public string sig;
        public string data;

        public ApiSignature() {}
    }

    [System.Serializable]
    public class ApiCommand {
        public string cmd;
        public int seed;
        public string data;

        public ApiCommand() {}
    }

    [System.Serializable]
    public class ApiResult {
        public bool success;
        public int code;
        public string message;
        public string data;

        public ApiResult() {}

        /// <summary>
        /// Success is true only for ErrorType.Successed, and code keeps the enum's number, so
        /// UnknownError stores -1 and false.
        /// </summary>
        public ApiResult(ErrorType _error, string _message = null) {
            code = (int)_error;
            message = _message;
            success = _error == ErrorType.Successed;
        }

        /// <summary>
        /// The same rule for a raw number: 0 gives success true, and 1002 gives false.
        /// </summary>
        public ApiResult(int _error, string _message = null) {
            code = _error;
            message = _message;
            success = code == 0;
        }

        public bool IsSuccess() { return success; }
        public bool IsError() { return !success; }
        /// <summary>
        /// Codes 1 to 599 count as network errors, so NetworkError (1) does, while 0, -1, server
        /// codes from 1000 and data codes from 2001 do not.
        /// </summary>
        public bool IsNetworkError() { return 0 < code && code < 600; }
    }

    public enum ErrorType {
        UnknownError = -1,
        Successed = 0,

        // Network
        NetworkError = 1,

        // Server
        NotFoundCommand = 1000,
        DataBaseError = 1001,
        DataConvertError = 1002,
        NotDataFormat = 1003,
        NotExistsParameter = 1004,
        NotAllowData = 1005,

        // Data
        NotExistsUser = 2001,
        NotExistsData = 2002,
        UsedAlreadyData = 2003,
        LimitOverData = 2004
    }

    [System.Serializable]
    public class ApiSession {
        public string pid;
        public string sid;

        public ApiSession() {}
    }

    public enum STORE_TYPE {
        NONE = 0,
        GOOGLE = 1,
        APPLE = 2
    }

    public enum ORDER_STATE {
        NONE = 0,
        ORDER = 1,
        CANCEL = 2,
        REFUND = 3,
        COMPLETE = 4
    }


    public class ApiVersion {
        public const string Version = "1.0.5";
        public const int VCode = 18090600;
    }
}
