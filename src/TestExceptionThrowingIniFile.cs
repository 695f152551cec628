/*
 * Checks ExceptionThrowingIniFile against a strict mock IINIFile. String reads pass straight
 * through with the caller's default. GetInt and GetDouble read the raw text with a null default.
 * They return null when the key is absent and raise ApplicationException when the text cannot be
 * parsed or overflows the target type. Each test records one expected GetString call, then
 * ReplayAndVerify switches to replay, runs the delegate and verifies the recorded call was made.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestExceptionThrowingIniFile : MockTestClass
    {
        ExceptionThrowingIniFile m_target;
        IINIFile m_iniFile;

        /// <summary>
        /// The target wraps the mock, so every read it makes must match an expectation recorded in
        /// the test.
        /// </summary>
        protected override void SetupImpl()
        {
            m_iniFile = Mocks.CreateMock<IINIFile>();
            m_target = new ExceptionThrowingIniFile(m_iniFile);
        }

        [Test]
        public void GetsStringValue()
        {
            Expect.Call(m_iniFile.GetString("sec", "key", "default")).Return("result");

            ReplayAndVerify((VoidDelegate)delegate
            {
                Assert.AreEqual("result", m_target.GetString("sec", "key", "default"));
            });
        }

        [Test]
        public void GetsIntValue()
        {
            // The numeric getters are expected to ask for the raw string with a null default
            // rather than any caller default, which is what lets them tell an absent key apart
            // from a present one.
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("12");

            ReplayAndVerify((VoidDelegate)delegate
            {
                Assert.AreEqual(12, m_target.GetInt("sec", "key"));
            });
        }

        [Test]
        public void GetsNullIfIntValueIsNotInFile()
        {
            // A null from the file maps to a null result instead of zero or an exception.
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return(null);

            ReplayAndVerify((VoidDelegate)delegate
            {
                Assert.AreEqual(null, m_target.GetInt("sec", "key"));
            });
        }

        [Test]
        [ExpectedException(typeof(ApplicationException))]
        public void ThrowsExceptionIfIntValueCantBeParsed()
        {
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("abc");

            ReplayAndVerify((VoidDelegate)delegate
            {
                m_target.GetInt("sec", "key");
            });
        }

        [Test]
        [ExpectedException(typeof(ApplicationException))]
        public void ThrowsExceptionIfIntValueBeingParsedIsTooBig()
        {
            // 2147483648 is one more than Int32.MaxValue, so it cannot fit in an int; the wrapper
            // must report this as ApplicationException.
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("2147483648");

            ReplayAndVerify((VoidDelegate)delegate
            {
                m_target.GetInt("sec", "key");
            });
        }

        [Test]
        public void GetsDoubleValue()
        {
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("1.23");

            ReplayAndVerify((VoidDelegate)delegate
            {
                // The 0.0001 delta allows for binary rounding of 1.23; reading .Value shows
                // GetDouble returns a nullable double.
                Assert.AreEqual(1.23, m_target.GetDouble("sec", "key").Value, 0.0001);
            });
        }

        [Test]
        public void GetsNullIfDoubleValueIsNotInFile()
        {
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return(null);

            ReplayAndVerify((VoidDelegate)delegate
            {
                Assert.AreEqual(null, m_target.GetDouble("sec", "key"));
            });
        }

        [Test]
        [ExpectedException(typeof(ApplicationException))]
        public void ThrowsExceptionIfDoubleValueCantBeParsed()
        {
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("abc");

            ReplayAndVerify((VoidDelegate)delegate
            {
                m_target.GetDouble("sec", "key");
            });
        }

        [Test]
        [ExpectedException(typeof(ApplicationException))]
        public void ThrowsExceptionIfDoubleValueBeingParsedIsTooBig()
        {
            // This is above Double.MaxValue (1.7976931348623157E+308), and the test expects it to
            // end in ApplicationException like unparsable text.
            Expect.Call(m_iniFile.GetString("sec", "key", null)).Return("2.7976931348623157E+308");

            ReplayAndVerify((VoidDelegate)delegate
            {
                m_target.GetDouble("sec", "key");
            });
        }
    }
}
