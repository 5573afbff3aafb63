/*
 * Operation names chosen from command-line switches, plus message-type codes; the receive code is
 * the default passed to the web service.
 */
namespace ELLEDOR.Billing
{
    public class Constants
    {
        public const string AUTHENTICATE = "AUT";
        public const string SEND = "SEND";
        public const string RECEIVE = "RECEIVE";

        public const string SEND_MESSAGE_TYPE = "MCT";
        public const string RECEIVE_MESSAGE_TYPE = "MCD";
        public const string ERA_MESSAGE_TYPE = "ERA";
    }
}
