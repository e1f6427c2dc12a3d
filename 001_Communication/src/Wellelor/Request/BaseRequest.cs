namespace Communication.Wellelor.Request
{
    /// <summary>
    /// One call to the Wellelor API: where it is posted, the protobuf body it sends, and how the
    /// request manager orders, authenticates and retries it.
    /// </summary>
    public abstract class BaseRequest
    {
        /// <summary>
        /// Retries after the first attempt; the waits are B, 2B and 4B.
        /// </summary>
        public const int MAX_RETRY = 3;

        public const int BASE_RETRY_DELAY = 1000;

        public const int MAX_RETRY_DELAY = 5000;

        public abstract Exclusivity Exclusivity { get; }

        public virtual bool IsSessionDependant { get { return true; } }

        public abstract string Path { get; }

        public int RetryCount { get; set; }

        public RetryType RetryType { get; set; } = RetryType.HttpTimeout | RetryType.HttpFailed | RetryType.Dynamo;

        public abstract SequentialType SequentialType { get; }

        /// <summary>
        /// The session token, set by the request manager before a session-dependant request is sent.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// A failed like or profile change does not stop the ones queued behind it; in the session
        /// sequences a failure fails the whole chain.
        /// </summary>
        public static bool CanContinueOnSequenceFail(SequentialType sequentialType)
        {
            return sequentialType == SequentialType.Setlike || sequentialType == SequentialType.Profile;
        }

        public abstract ProtoBuf.IExtensible GetData();
    }
}
