/*
 * Checks AsyncCommand's CanExecute. The untyped command calls its predicate on every call, so it
 * sees state changed while it runs. The typed command checks the parameter's type before calling
 * its predicate.
 */
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Exceptions;
using System.Windows.Input;

namespace SELROZO.Anywhere.Tests.Core;

public class AsyncCommandTests
{
    [Fact]
    public async Task CanExecute_asks_the_predicate_each_time_so_a_busy_flag_set_by_the_running_command_disables_it()
    {
        var busy = false;
        var release = new TaskCompletionSource();
        var command = new AsyncCommand(async () => { busy = true; await release.Task; busy = false; }, _ => !busy);

        // ExecuteAsync runs the lambda up to the await on release, so busy is already true when
        // CanExecute is asked.
        var running = command.ExecuteAsync();
        Assert.False(command.CanExecute(null));
        // Completing release lets the lambda finish and set busy back to false.
        release.SetResult();
        await running;

        Assert.True(command.CanExecute(null));
    }

    [Fact]
    public void The_typed_command_rejects_a_parameter_of_another_type_or_a_null_value_type()
    {
        ICommand command = new AsyncCommand<int>(_ => Task.CompletedTask, i => i > 0);

        Assert.True(command.CanExecute(5));
        Assert.False(command.CanExecute(-1));
        // The string "5" is not converted to int, and null cannot be an int, so both calls throw
        // rather than return false.
        Assert.Throws<InvalidCommandParameterException>(() => command.CanExecute("5"));
        Assert.Throws<InvalidCommandParameterException>(() => command.CanExecute(null));
    }
}
