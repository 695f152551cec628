// Test framework: NUnit 2's [ExpectedException], which NUnit 3 dropped, rebuilt on NUnit 3's IWrapTestMethod
// for the first commit's tests that still use it.
using System;
using System.Reflection;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

namespace NUnit.Framework
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
    {
        private readonly Type _expectedType;

        /// <summary>
        /// Only this typed constructor exists, and ExpectedMessage is always compared exactly.
        /// NUnit 2 also offered a parameterless form that accepted any exception, and a MatchType
        /// for comparing messages by Contains or Regex; this stub has neither.
        /// </summary>
        public ExpectedExceptionAttribute(Type exceptionType)
        {
            _expectedType = exceptionType;
        }

        /// <summary>When set, the exception's message must equal it too.</summary>
        public string ExpectedMessage { get; set; }

        public TestCommand Wrap(TestCommand command)
        {
            return new ExpectedExceptionCommand(command, this);
        }

        private class ExpectedExceptionCommand : DelegatingTestCommand
        {
            private readonly ExpectedExceptionAttribute _attribute;

            public ExpectedExceptionCommand(TestCommand innerCommand, ExpectedExceptionAttribute attribute)
                : base(innerCommand)
            {
                _attribute = attribute;
            }

            public override TestResult Execute(TestExecutionContext context)
            {
                Exception caught = null;
                try
                {
                    innerCommand.Execute(context);
                }
                catch (Exception ex)
                {
                    while ((ex is NUnitException || ex is TargetInvocationException) && ex.InnerException != null)
                        ex = ex.InnerException;
                    caught = ex;
                }
                string expected = _attribute._expectedType.FullName;
                if (caught == null)
                    context.CurrentResult.SetResult(ResultState.Failure, expected + " was expected, but no exception was thrown");
                else if (caught.GetType() != _attribute._expectedType)
                    context.CurrentResult.SetResult(ResultState.Failure, expected + " was expected, but " + caught.GetType().FullName + " was thrown: " + caught.Message);
                else if (_attribute.ExpectedMessage != null && caught.Message != _attribute.ExpectedMessage)
                    context.CurrentResult.SetResult(ResultState.Failure, "Expected message \"" + _attribute.ExpectedMessage + "\", but was \"" + caught.Message + "\"");
                else
                    context.CurrentResult.SetResult(ResultState.Success);
                return context.CurrentResult;
            }
        }
    }
}
