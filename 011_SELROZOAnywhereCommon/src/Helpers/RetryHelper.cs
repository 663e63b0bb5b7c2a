using System;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class RetryHelper
    {
        /// <summary>
        /// Runs <paramref name="action"/> up to <paramref name="attempts"/> times, waiting <paramref name="delay"/>
        /// between tries, until it gives the <paramref name="expected"/> outcome.
        /// </summary>
        /// <returns>Whether the expected outcome came.</returns>
        public static async Task<bool> RetryOnOutcome(int attempts, TimeSpan delay, bool expected, Func<Task<bool>> action)
        {
            for (var attempt = 1; attempt <= attempts; attempt++)
            {
                if (await action() == expected)
                {
                    return true;
                }

                if (attempt < attempts)
                {
                    await Task.Delay(delay);
                }
            }

            return false;
        }
    }
}
