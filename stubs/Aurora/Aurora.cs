// Stand-in for the host application's environment (Aurora): the simulation switch the host sets and
// the environment type the views name.
namespace Aurora
{
    public static class ApplicationExt
    {
        public static bool IsSimulation { get; set; }
    }

    public interface IAuroraEnvironment
    {
    }
}

// Named only by the plug-in's usings.
namespace Aurora.Plugins
{
    internal static class NamespaceMarker
    {
    }
}
