// Loaded by DOTNET_STARTUP_HOOKS=<path of Optima.StandIn.dll>, it brings the engine stand-in's
// classes into the worker's process, where the worker finds the application class by its ProgID.
// It does nothing else.
internal class StartupHook
{
    public static void Initialize()
    {
    }
}
