namespace ELLATRO.Communication
{
    /// <summary>
    /// Result of a Q segment upload or save. Success is the default value (0).
    /// </summary>
    public enum QueryUploadResponse
    {
        /// <summary>The drive answered as expected.</summary>
        Success = 0,

        /// <summary>The segments are locked by the Q program password.</summary>
        PasswordProtected = 1,

        /// <summary>The request could not be sent, or the drive did not answer or refused it.</summary>
        SendError = 2,

        /// <summary>The command lock could not be taken.</summary>
        ThreadError = 3
    }
}
