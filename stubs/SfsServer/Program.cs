namespace SfsServer { class Program { static void Main() { } } }
