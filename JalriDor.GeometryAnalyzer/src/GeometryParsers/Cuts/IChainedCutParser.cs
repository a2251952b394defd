/*
 * Declares a cut parser node that carries a predicate over an element and its cut info, a link to
 * another node of the same type, and an inner cut parser.
 */
using System;
using System.Collections.Generic;

using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.Models;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;

namespace JalriDor.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo, bool> Predicate { get; set; }

        IChainedCutParser Next { get; set; }

        ICutParser CutParser { get; set; }

        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);

    }
}
