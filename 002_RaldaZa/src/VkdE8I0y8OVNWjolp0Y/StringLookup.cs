// Hidden-string accessor, returns string.Empty; no decoder.
namespace VkdE8I0y8OVNWjolp0Y
{
    public static class StringLookup
    {
        public static string jqHaF7P1wga(int id) => string.Empty;
    }
}
