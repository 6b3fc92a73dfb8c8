/*
 * Holds the plugin's identifier, display name and version as compile-time string constants.
 */
namespace neckcracksound
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "neckcracksound";
        public const string PLUGIN_NAME = "neckcracksound";
        public const string PLUGIN_VERSION = "1.1.0";
    }
}
