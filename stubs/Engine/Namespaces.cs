// Stand-ins for DragonBones and Winista.Text.HtmlParser: the frame's scripts name only their
// namespaces, so the namespaces are declared and nothing more.
namespace DragonBones
{
    internal static class Namespace { }
}

namespace Winista.Text.HtmlParser
{
    internal static class Namespace { }
}

namespace Winista.Text.HtmlParser.Filters
{
    internal static class Namespace { }
}

namespace Winista.Text.HtmlParser.Lex
{
    internal static class Namespace { }
}

namespace Winista.Text.HtmlParser.Util
{
    internal static class Namespace { }
}
