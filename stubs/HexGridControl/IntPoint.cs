// Stand-in for the HexGridControl library's IntPoint, which no package source here serves.
namespace HexGridHelpers
{
    /// <summary>
    /// A cell of the board: column X, row Y.
    /// </summary>
    public struct IntPoint
    {
        public IntPoint(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        public int X { get; }
        public int Y { get; }

        public override string ToString()
        {
            return X + ", " + Y;
        }
    }
}
