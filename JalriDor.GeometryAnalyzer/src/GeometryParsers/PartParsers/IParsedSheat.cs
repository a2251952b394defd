/*
 * Extends the parsed-element contract with a profile contour built from vectors, corner points
 * bounded by a frame, and a settable list of cuts.
 */
using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using JalriDor.GeometryAnalyzer.Models;
using JalriDor.GeometryAnalyzer.ValueObjects;

using System.Collections.Generic;

namespace JalriDor.GeometryAnalyzer.GeometryParsers.PartParsers
{
    public interface IParsedSheat:IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }

        BoundaryPointsByFrame CornerPoints { get; set; }

        List<ICut> Cuts { get; set; }
    }
}
