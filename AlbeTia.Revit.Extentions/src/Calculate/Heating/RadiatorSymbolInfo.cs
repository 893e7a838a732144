/*
 * Pairs a Revit family symbol with a power and a length, and renders all three as one text line
 * keyed by the symbol's element id.
 */
using Autodesk.Revit.DB;

namespace AlbeTia.Revit.Extentions.Calculate.Heating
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
            // Power and Length use the current culture's number format, so the decimal separator
            // depends on the machine's locale.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
