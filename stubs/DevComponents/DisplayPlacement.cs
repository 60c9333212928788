// Stand-in for DevComponents DevComponents.Instrumentation.DisplayPlacement (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.Instrumentation
{
    public enum DisplayPlacement { Near, Center, Far }
}
