// Stand-in for the maker's drawing library (Dorlevel.Drawing): namespaces the program imports but takes nothing from.
namespace Dorlevel.Drawing.Figures { internal static class Placeholder { } }
namespace Dorlevel.Drawing.Figures.FigureFactory { internal static class Placeholder { } }
namespace Dorlevel.Drawing.Symbols { internal static class Placeholder { } }
namespace Dorlevel.Drawing.Selectors { internal static class Placeholder { } }
namespace Dorlevel.Drawing.Drawers { internal static class Placeholder { } }
