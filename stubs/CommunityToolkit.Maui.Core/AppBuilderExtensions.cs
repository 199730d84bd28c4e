// Stand-in for the CommunityToolkit.Maui.Core package, which NuGet does not serve on this machine.
// It holds only the one extension method that MauiProgram calls; the app uses nothing else of the
// toolkit, so registering it changes nothing here. On Windows the real package is referenced.
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui.Core;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkitCore(this MauiAppBuilder builder) => builder;
}
