using iB_Flow_SupportSoft;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    [Fact]
    public void ParameterConversionsRoundTripAndRefuseOutOfRange()
    {
        Parameter parameter = new Parameter();
        Assert.Equal("2.50", parameter.ConvertToDisplayText("250", 0));
        Assert.Equal("250", parameter.ConvertToSendText("2.50", 0));
        Assert.Equal("", parameter.ConvertToDisplayText(null, 0));
        Assert.Null(parameter.ConvertToSendText("abc", 0));
        Assert.Null(parameter.ConvertToSendText("30.01", 0));
        Assert.Null(parameter.ConvertToSendText("-1", 4));
    }
}
