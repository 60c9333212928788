namespace LorvoDex.Show
{
    /// <summary>
    /// Result of checking one channel or pixel output against the live controllers.
    /// </summary>
    public class ValidationResponse
    {
        /// <summary>
        /// Ok, Warning/Warn and Error/Fail are the names the channel lists use for the same codes.
        /// </summary>
        public enum ResponseCode
        {
            VALIDATION_OK,
            VALIDATION_WARNING,
            VALIDATION_ERROR,
            Ok = VALIDATION_OK,
            Warning = VALIDATION_WARNING,
            Warn = VALIDATION_WARNING,
            Error = VALIDATION_ERROR,
            Fail = VALIDATION_ERROR
        }

        public ValidationResponse(ResponseCode response, string message, ValidationRequest request)
        {
            Response = response;
            Message = message;
            Request = request;
        }

        public ResponseCode Response { get; private set; }
        public string Message { get; private set; }
        public ValidationRequest Request { get; private set; }

        /// <summary>
        /// The channel or pixel output the request was made for.
        /// </summary>
        public object Item
        {
            get { return Request == null ? null : Request.Item; }
        }
    }
}
