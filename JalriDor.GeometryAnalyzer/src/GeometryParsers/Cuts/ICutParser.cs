/*
 * Declares one operation that takes a parsed element and its cut info and returns a list of cuts.
 */
using System.Collections.Generic;

using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using JalriDor.GeometryAnalyzer.Models;

namespace JalriDor.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
