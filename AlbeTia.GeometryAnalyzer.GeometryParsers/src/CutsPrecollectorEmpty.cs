/*
 * Implements ICutsPrecollector without inspecting geometry: collection ignores both arguments and
 * returns the Cuts list, which is empty unless assigned.
 */
using System.Collections.Generic;
using AlbeTia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using AlbeTia.GeometryAnalyzer.Models;

namespace AlbeTia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the same instance each call, so caller edits change Cuts.
            return Cuts;
        }
    }
}
