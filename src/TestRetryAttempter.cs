/*
 * Tests for RetryAttempter.Retry, which takes a label string and a delegate, calls the delegate
 * until it returns without throwing, and passes back its result. The tests fix the attempt count:
 * one call on success, two after one failure, three after two, and after three failures the third
 * exception escapes. IAction is a strict mock whose recorded Go calls count and order the
 * attempts, so any extra attempt fails verification.
 */
using System;
using AlraLio.Utility.Rhino;
using NUnit.Framework;

using Rhino.Mocks;

namespace ATSII
{
    [TestFixture]
    public class TestRetryAttempter : MockTestClass
    {
        #region Setup

        /// <summary>
        /// Exists only to be mocked, so each attempt made inside the retried delegate shows up as a
        /// Go call.
        /// </summary>
        public interface IAction
        {
            void Go();
        }

        RetryAttempter m_target;

        protected override void SetupImpl()
        {
            m_target = new RetryAttempter();
        }

        #endregion

        [Test]
        public void ExecuteTheDelegateOnceIfSucceedsOnFirstTry()
        {
            // One Go is recorded with no throw, so a second attempt would be an unexpected call.
            IAction action = Mocks.CreateMock<IAction>();
            action.Go();

            ReplayAndVerify(delegate
                                {
                                    // Retry is generic in the delegate's return type: string here,
                                    // and int and bool in later tests.
                                    string result = m_target.Retry("testing", delegate
                                                                                  {
                                                                                      action.Go();
                                                                                      return "result";
                                                                                  });

                                    Assert.AreEqual("result", result);
                                });
        }

        [Test]
        public void ExecuteTheDelegateTwiceIfTheFirstTryFails()
        {
            IAction action = Mocks.CreateMock<IAction>();
            action.Go();
            // Rhino uses up matching expectations in the order they were recorded, so the first
            // attempt throws and the second, recorded plainly, succeeds.
            LastCall.On(action).Throw(new Exception("fail"));
            action.Go();

            ReplayAndVerify(delegate
                                {
                                    int x = m_target.Retry("testing", delegate
                                                                          {
                                                                              action.Go();
                                                                              return 18;
                                                                          });

                                    Assert.AreEqual(18, x);
                                });
        }

        [Test]
        public void ExecuteTheDelegateThreeTimesIfTheFirstTwoFail()
        {
            IAction action = Mocks.CreateMock<IAction>();
            action.Go();
            LastCall.On(action).Throw(new Exception("fail"));
            action.Go();
            LastCall.On(action).Throw(new Exception("fail"));
            action.Go();

            ReplayAndVerify(delegate
                                {
                                    // A false result still counts as success, since only a thrown
                                    // exception leads to another attempt.
                                    bool result = m_target.Retry("testing", delegate
                                                                                {
                                                                                    action.Go();
                                                                                    return false;
                                                                                });

                                    Assert.IsFalse(result);
                                });
        }

        [Test]
        public void RaisesTheLastExceptionIfAllThreeFail()
        {
            IAction action = Mocks.CreateMock<IAction>();
            action.Go();
            LastCall.On(action).Throw(new Exception("fail 1"));
            action.Go();
            LastCall.On(action).Throw(new Exception("fail 2"));
            action.Go();
            // There are three throwing expectations and no fourth, so a fourth attempt would hit
            // an unexpected call instead of ending the retries.
            LastCall.On(action).Throw(new Exception("fail 3"));

            ReplayAndVerify(delegate
                                {
                                    try
                                    {
                                        m_target.Retry("testing", delegate
                                                                      {
                                                                          action.Go();
                                                                          return false;
                                                                      });

                                        // Assert.Fail also throws an exception. The catch below
                                        // would then see its message instead of "fail 3", so the
                                        // test still fails.
                                        Assert.Fail("Should have thrown exception");
                                    }
                                    catch (Exception ex)
                                    {
                                        // The message "fail 3" shows that the last exception is
                                        // rethrown, not the first one or a wrapper.
                                        Assert.AreEqual("fail 3", ex.Message);
                                    }
                                });
        }
    }
}
