using System;
using System.Collections.Generic;

using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using JalriDor.GeometryAnalyzer.Models;

namespace JalriDor.GeometryAnalyzer.GeometryParsers.Cuts
{
    /// <summary>
    /// Link in a chain of cut parsers: its CutParser computes the cuts when Predicate accepts,
    /// otherwise the call goes on to Next; a chain without a matching link gives an empty list.
    /// </summary>
    public class ChainedCutParser : IChainedCutParser
    {
        private Func<IParsedElement, CutInfo, bool> predicate;
        private IChainedCutParser next;
        private ICutParser cutParser;

        public Func<IParsedElement, CutInfo, bool> Predicate
        {
            get { return this.predicate; }
            set { this.predicate = value; }
        }

        public IChainedCutParser Next
        {
            get { return this.next; }
            set { this.next = value; }
        }

        public ICutParser CutParser
        {
            get { return this.cutParser; }
            set { this.cutParser = value; }
        }

        public List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo)
        {
            if (this.predicate(beam, cutInfo))
                return this.cutParser.Calculate(beam, cutInfo);
            if (this.next != null)
                return this.next.Calculate(beam, cutInfo);
            return new List<ICut>();
        }
    }
}
