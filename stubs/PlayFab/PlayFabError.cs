// Stand-in for the game-services client SDK: PlayFabError, its error codes and PlayFabException.
using System;

namespace PlayFab
{
    /// <summary>
    /// Members here take the default values 0 to 4, unlike the SDK, where codes carry fixed service
    /// numbers.
    /// </summary>
    public enum PlayFabErrorCode
    {
        Unknown,
        InvalidParams,
        AccountNotFound,
        NotAuthenticated,
        ServiceUnavailable
    }

    public class PlayFabError
    {
        public string ApiEndpoint;
        public int HttpCode;
        public PlayFabErrorCode Error;
        public string ErrorMessage;

        public string GenerateErrorReport()
        {
            return ApiEndpoint + ": " + Error + " (" + HttpCode + "): " + ErrorMessage;
        }
    }

    public class PlayFabException : Exception
    {
        public PlayFabException(string message) : base(message)
        {
        }
    }
}
