/*
 * Declares three enums whose members take implicit values from zero in order, so Mix is 2.
 */
namespace VIS_GUI
{
    public enum ImmuneSystemKillingMode
    {
        WholeCell,
        PartOfThePopulation,
        Mix
    }

    public enum ChartType
    {
        Pie, Bar, Doughnut, Line, Scatter
    }

    public enum DistributionType
    {
        Uniform, Beta, Normal, Weibull
    }
}
