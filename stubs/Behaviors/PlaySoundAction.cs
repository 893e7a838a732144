// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served by the registry): only what our code
// calls. Preloader.Load creates a PlaySoundAction only so that this assembly is loaded early.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
