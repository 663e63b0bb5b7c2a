using SELROZO.Anywhere.Common.Helpers;

namespace SELROZO.Anywhere.Tests.Common;

public class RetryHelperTests
{
    [Fact]
    public async Task It_gives_up_after_the_given_attempts_without_the_expected_outcome()
    {
        var calls = 0;

        var result = await RetryHelper.RetryOnOutcome(3, TimeSpan.Zero, true, () => { calls++; return Task.FromResult(false); });

        Assert.False(result);
        Assert.Equal(3, calls);
    }

    [Fact]
    public async Task It_stops_at_the_first_expected_outcome()
    {
        var calls = 0;

        var result = await RetryHelper.RetryOnOutcome(5, TimeSpan.Zero, false, () => Task.FromResult(++calls < 2));

        Assert.True(result);
        Assert.Equal(2, calls);
    }
}
