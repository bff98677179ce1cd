// Stand-in for the data grid package's column width (the package is not served): a value and
// its unit.
namespace Xceed.Wpf.DataGrid
{
    public enum ColumnWidthUnitType
    {
        Pixel
    }

    public struct ColumnWidth
    {
        public ColumnWidth(double value, ColumnWidthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }
        public ColumnWidthUnitType UnitType { get; }
    }
}
