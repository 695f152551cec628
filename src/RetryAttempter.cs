/*
 * Runs a delegate up to three times, sleeping 100 ms between failed attempts.
 */
using System;
using System.Threading;

namespace ATSII
{
    public class RetryAttempter : IRetryAttempter
    {
        private readonly int m_maxAttempts;
        private readonly int m_retryDelay;
        
        public RetryAttempter()
        {
            m_maxAttempts = 3;
            m_retryDelay = 100;
        }

        public T Retry<T>(string description, RetryDelegate<T> block)
        {
            int errors = 0;

            // For example, failing twice and then succeeding returns after two sleeps, 200 ms in
            // total. A third failure rethrows that exception, keeping its stack, with no sleep
            // after it.
            while (true)
            {
                errors++;

                try
                {
                    return block();
                }
                catch (Exception)
                {
                    if (errors >= m_maxAttempts)
                    {
                        throw;
                    }
                    Thread.Sleep(m_retryDelay);
                }
            }
        }
    }
}
