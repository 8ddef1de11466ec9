using Sfs2X.Entities.Data;

namespace SLua {
    /// <summary>
    /// The body of a NETWORK_RESPONSE_DATA message: the server's command and its data.
    /// </summary>
    public class Response {
        public string cmd;
        public SFSObject data;

        public Response(string cmd, SFSObject data) {
            this.cmd = cmd;
            this.data = data;
        }
    }
}
