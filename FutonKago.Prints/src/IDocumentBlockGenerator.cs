using System.Collections.Generic;
using Dorlevel.Print.DocXUtils;
using Novacode;

namespace FutonKago.Prints.Generators
{
    /// <summary>
    /// Writes one part of the report into the given document. The chapter numbering and the page
    /// count are shared by all parts, in the order they are printed.
    /// </summary>
    public interface IDocumentBlockGenerator
    {
        void Print(DocX docX, List<ChapterInfo> chapterInfos, List<int> chapterCounter, ref int page);
    }
}

// Imported by several generators; nothing of it is used.
namespace Dorlevel.Applications.FutonKago.Solver
{
}
