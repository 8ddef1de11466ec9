namespace SLua {
    /// <summary>
    /// A named message with its body, handed to commands and views.
    /// </summary>
    public class Message {
        public string Name { get; private set; }
        public object Body { get; set; }

        public Message(string name, object body) {
            Name = name;
            Body = body;
        }
    }
}
