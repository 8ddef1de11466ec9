/*
 * Gives each message that the Controller routes one shared constant, so senders, commands and
 * views register and send under the same key. The names fall into groups: start-up and dispatch,
 * the resource pipeline (extracting, checking, updating and downloading), bundle loading and
 * unloading, and the network connection, rooms and server responses.
 */
namespace SLua {
    /// <summary>
    /// Names of the messages that go through the Controller; each value is its own name.
    /// </summary>
    public class NotiConst {
        /// <summary>
        /// The Controller keys both its maps by this string, so changing a value changes which
        /// registrations match it.
        /// </summary>
        public const string START_UP = "START_UP";
        public const string DISPATCH_MESSAGE = "DISPATCH_MESSAGE";

        /// <summary>
        /// Each name here is a separate key. Registering for EXTRACT_RESOURCE, for example, does
        /// not receive EXTRACT_RESOURCE_START or EXTRACT_RESOURCE_ENDED.
        /// </summary>
        public const string EXTRACT_RESOURCE_START = "EXTRACT_RESOURCE_START";
        public const string EXTRACT_RESOURCE = "EXTRACT_RESOURCE";
        public const string EXTRACT_RESOURCE_ENDED = "EXTRACT_RESOURCE_ENDED";
        public const string CHECK_RESOURCE_START = "CHECK_RESOURCE_START";
        public const string CHECK_RESOURCE_COUNT = "CHECK_RESOURCE_COUNT";
        public const string UPDATE_RESOURCE_START = "UPDATE_RESOURCE_START";
        public const string UPDATE_RESOURCE_COUNT = "UPDATE_RESOURCE_COUNT";
        public const string UPDATE_RESOURCE_ENDED = "UPDATE_RESOURCE_ENDED";
        public const string UPDATE_RESOURCE_FAILURE = "UPDATE_RESOURCE_FAILURE";
        public const string DOWNLOAD_START = "DOWNLOAD_START";
        public const string DOWNLOAD_PROGRESS = "DOWNLOAD_PROGRESS";
        public const string DOWNLOAD_ENDED = "DOWNLOAD_ENDED";
        public const string DOWNLOAD_FAILURE = "DOWNLOAD_FAILURE";
        public const string RESOURCE_BUNDLE_LOAD = "RESOURCE_BUNDLE_LOAD";
        public const string RESOURCE_BUNDLE_UNLOAD = "RESOURCE_BUNDLE_UNLOAD";

        public const string NETWORK_CONNECT_START = "NETWORK_CONNECT_START";
        public const string NETWORK_CONNECT_LOST = "NETWORK_CONNECT_LOST";
        public const string NETWORK_CONNECT_ENDED = "NETWORK_CONNECT_ENDED";
        public const string NETWORK_FIND_ROOM = "NETWORK_FIND_ROOM";
        public const string NETWORK_JOIN_ROOM = "NETWORK_JOIN_ROOM";
        /// <summary>
        /// FacadeManager.SendResponseCommand sends every server response under this name, with a
        /// Response as the body.
        /// </summary>
        public const string NETWORK_RESPONSE_DATA = "NETWORK_RESPONSE_DATA";
    }
}
