/*
 * Names three regression model kinds: linear, logarithmic and power.
 */
namespace JalriDor.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power
    }
}
