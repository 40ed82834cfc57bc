// Stand-in for the runtime that hides the program's own strings. It holds no decoder and no
// plain text: each string reads as a placeholder that names its id, in a form that is also a valid
// XML name, so that code that looks up a hidden element name runs on.
namespace Support.Runtime
{
    public static class ModuleLoader
    {
        public static string ReadEncryptedString(int id)
        {
            return "hidden_string_" + id;
        }
    }
}
