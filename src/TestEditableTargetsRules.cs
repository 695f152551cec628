/*
 * Rhino Mocks tests for EditableTargetsRules use strict mocks of IRunToNumbersOptions and
 * Authenticator, whose expectations are recorded before ReplayAndVerify runs the call under test.
 * They check that targets may be modified when there is no password protection. With protection
 * on, the authenticator's answer decides, and with no authenticator access is allowed. They also
 * check which determiner type is created and that wide tolerances display is the inverse of the
 * disabled option.
 */
using ATSII.Targets;
using ATSIICore.Targets;
using ATSIICore.Util;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII
{
	[TestFixture]
	public class TestEditableTargetsRules : MockTestClass
	{
		private EditableTargetsRules m_target;
		private IRunToNumbersOptions m_runToNumbersOptions;
		private Authenticator m_authenticator;

		protected override void SetupImpl()
		{
			m_runToNumbersOptions = Mocks.CreateMock<IRunToNumbersOptions>();
			// Authenticator is mocked as a class, so the mock is built by calling its constructor
			// with one null argument.
			m_authenticator = Mocks.CreateMock<Authenticator>(new object[]{ null });
			m_target = new EditableTargetsRules(m_runToNumbersOptions, m_authenticator);
		}

		[Test]
		public void ReturnsTrueWhenModifyTargetsIsNotPasswordProtected()
		{
			// Only the password check is expected, so the strict mock would fail the test if
			// AllowModifyTargets also called Authenticate here.
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(false);

			ReplayAndVerify(() =>
				{
					Assert.IsTrue(m_target.AllowModifyTargets());
				});
		}

		[Test]
		public void ReturnsFalseWhenAuthenticatorFailsAndModifyTargetsIsPasswordProtected()
		{
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(true);
			Expect.Call(m_authenticator.Authenticate()).Return(false);

			ReplayAndVerify(() =>
				{
					Assert.IsFalse(m_target.AllowModifyTargets());
				});
		}

		[Test]
		public void InstantiatesTheStandardEditableTargetDeterminerWhenModifyTargetsNotPasswordProtected()
		{
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(false);

			ReplayAndVerify(() =>
				{
					IEditableTargetDeterminer actual = m_target.CreateEditableTargetDeterminer();
					Assert.IsInstanceOf(typeof(EditableTargetDeterminer), actual);
					Assert.IsNotInstanceOf(typeof(NoTargetsEditableTargetDeterminer), actual);
				});
		}

		[Test]
		public void InstantiatesTheNoTargetEditableTargetDeterminerWhenModifyTargetsIsPasswordProtected()
		{
			// No Authenticate call is expected, so creating the determiner under protection must
			// not ask the authenticator.
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(true);

			ReplayAndVerify(() =>
				{
					IEditableTargetDeterminer actual = m_target.CreateEditableTargetDeterminer();
					Assert.IsInstanceOf(typeof(NoTargetsEditableTargetDeterminer), actual);
				});
		}

		[Test]
		public void DontDisplayWideTolerancesWhenDisabled()
		{
			// The property is the negation of this option, so a disabled value of true must give
			// false.
			Expect.Call(m_runToNumbersOptions.IsWideTolerancesDisplayDisabled()).Return(true);

			ReplayAndVerify(() =>
			{
				Assert.IsFalse(m_target.DisplayWideTolerances);
			});
		}

		[Test]
		public void DisplayWideTolerancesWhenNotDisabled()
		{
			Expect.Call(m_runToNumbersOptions.IsWideTolerancesDisplayDisabled()).Return(false);

			ReplayAndVerify(() =>
			{
				Assert.IsTrue(m_target.DisplayWideTolerances);
			});
		}
	}


	[TestFixture]
	public class TestEditableTargetsRulesNoAuthenticator : MockTestClass
	{
		private EditableTargetsRules m_target;
		private IRunToNumbersOptions m_runToNumbersOptions;

		protected override void SetupImpl()
		{
			m_runToNumbersOptions = Mocks.CreateMock<IRunToNumbersOptions>();
			m_target = new EditableTargetsRules(m_runToNumbersOptions);
		}

		[Test]
		public void ReturnsTrueWhenNotPasswordProtected()
		{
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(false);

			ReplayAndVerify(() =>
				{
					Assert.IsTrue(m_target.AllowModifyTargets());
				});
		}

		[Test]
		public void ReturnsTrueWhenInRunToNumbersButNoAuthenticator()
		{
			// With protection on but no authenticator, the expected result is true, the opposite
			// of the case where the authenticator fails.
			Expect.Call(m_runToNumbersOptions.IsModifyTargetsPasswordProtected()).Return(true);

			ReplayAndVerify(() =>
				{
					Assert.IsTrue(m_target.AllowModifyTargets());
				});
		}
	}
}
