/*
 * Pairs a Revit family symbol with a power and a length value, and renders the three as one
 * semicolon-separated text.
 */
using Autodesk.Revit.DB;

namespace JalriDor.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // Doubles print in the current culture's number format, so the decimal separator may
            // be a comma, and a null symbol throws here.
            return "symbolId=" + symbol.Id + ";Power=" + Power + ";Length=" + Length;
        }
    }
}
