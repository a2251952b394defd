/*
 * Tests that a ChainedCutParser chain hands the call to the first link whose predicate accepts,
 * and gives an empty list when none accepts.
 */
using System.Collections.Generic;
using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using JalriDor.GeometryAnalyzer.GeometryParsers.Cuts;
using JalriDor.GeometryAnalyzer.Models;
using Xunit;

namespace JalriDor.Tests
{
    public class ChainedCutParserTests
    {
        class Cut : ICut { }

        class FixedCutParser : ICutParser
        {
            /// <summary>
            /// Each parser returns its own fixed list, so Assert.Same shows which parser the chain
            /// called.
            /// </summary>
            public List<ICut> Cuts = new List<ICut> { new Cut() };
            public List<ICut> Calculate(IParsedElement element, CutInfo cutInfo) { return Cuts; }
        }

        [Fact]
        public void ChainHandsTheCallToTheFirstLinkThatAccepts()
        {
            var first = new FixedCutParser();
            var second = new FixedCutParser();
            var chain = new ChainedCutParser
            {
                Predicate = (e, c) => false,
                CutParser = first,
                Next = new ChainedCutParser { Predicate = (e, c) => true, CutParser = second }
            };

            // The first link refuses, so the result is the second parser's list itself, and the
            // first parser is never called.
            Assert.Same(second.Cuts, chain.Calculate(null, new CutInfo()));

            chain.Next.Predicate = (e, c) => false;
            // Now both links refuse and the last has no Next, so the chain returns a new empty
            // list.
            Assert.Empty(chain.Calculate(null, new CutInfo()));
        }
    }
}
