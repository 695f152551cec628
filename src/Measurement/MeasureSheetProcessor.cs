/*
 * Runs one colorbar measurement over a Capricorn instrument connection and reports the outcome to
 * subscribed listeners. MeasureSheet checks the connection, sends either a solid or a normal
 * colorbar command, and turns instrument or result-handling errors into user errors. With no
 * errors and all verifiers passing it calls the finished listeners, otherwise the abort listeners.
 * It then broadcasts errors and, when none were pending, starts a background thread that tells
 * post-measurement listeners whether the measurement succeeded. A flag blocks new requests from
 * the end of the measurement until the finally block has run.
 */
using ATSII.Driver.Commands;

namespace ATSII.Measurement{
	using System;
	using System.Threading;
	using ATSIICore.Errors;
	using ATSIICore.Measurement.Capricorn;
	using ATSIICore.Util;
	using AlraLio.Localization;
	using AlraLio.Utility.Logging;
	using AlraLio.Utility.Threading;

	public class MeasureSheetProcessor : IMeasureSheetProcessor
	{
		private readonly IUserErrorAdder _errorAdder;
		private readonly ICbrBuilder _cbrBuilder;
		private readonly SimpleResultErrorChecker _errorChecker;
		private readonly IErrorBroadcaster _errorBroadcaster;
		private readonly ICapricornInstrumentConnectionWrapper _instrumentWrapper;
		private event MeasurementAbortDelegate AbortListenersEvent;
		private readonly SolidColorbarReceiveBufferCalculator _solidColorbarReceiveBufferCalculator;
		private readonly ISolidColorbarResultHandler _solidColorbarResultHandler;
		private MeasurementFinishedDelegate _finishListeners;
		private PostMeasurementDelegate _postListeners;
		public event PostMeasurementVerifierDelegate MeasurementVerifiers;
		private bool _isRecognitionScan;
		private bool _measurementWasSuccess;
		/// <summary>
		/// Cleared by DisableMeasurements after the instrument exchange and set again in the
		/// finally block, so a MeasureSheet call made from a verifier, finished or abort listener
		/// is logged and ignored.
		/// </summary>
		private bool _isMeasureable;

		public MeasureSheetProcessor(IUserErrorAdder errorAdder, ICbrBuilder cbrBuilder, SimpleResultErrorChecker errorChecker, IErrorBroadcaster errorBroadcaster, ICapricornInstrumentConnectionWrapper instrumentWrapper, SolidColorbarReceiveBufferCalculator solidColorbarReceiveBufferCalculator, ISolidColorbarResultHandler solidColorbarResultHandler)
		{
			_errorAdder = errorAdder;
			_cbrBuilder = cbrBuilder;
			_errorChecker = errorChecker;
			_errorBroadcaster = errorBroadcaster;
			_instrumentWrapper = instrumentWrapper;
			_solidColorbarReceiveBufferCalculator = solidColorbarReceiveBufferCalculator;
			_solidColorbarResultHandler = solidColorbarResultHandler;
			_isMeasureable = true;
		}

		public void SubscribeAbort(MeasurementAbortDelegate listener)
		{
			this.AbortListenersEvent += listener;
		}

		public void SubscribeFinished(MeasurementFinishedDelegate listener)
		{
			_finishListeners += listener;
		}

		public void SubscribePostMeasurement(PostMeasurementDelegate listener)
		{
			_postListeners += listener;
		}

		public void SetRecognitionScan(bool isRecognitionScan)
		{
			_isRecognitionScan = isRecognitionScan;
		}

		public void MeasureSheet()
		{
			if (IsAllowedToMeasure() == false)
			{
				ATSIIScanLogger.LogWarning("A request to measure has been ignored.");
				return;
			}

			_measurementWasSuccess = false;

			// This early return comes before the try, so no abort or post-measurement listener is
			// called and the measure flag is left as it was.
			if (!_instrumentWrapper.IsConnected())
			{
				_errorAdder.AddUserError(new UserError(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Ethernet connection failed.  Click on the instrument connection button to attempt to reconnect."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ATS2App.Unable to connect to ethernet instrument!")));
				_errorBroadcaster.BroadcastErrors(true);
				return;
			}

			try
			{
				if (_cbrBuilder.IsSolidColorbarMeasurement())
					PerformSolidColorbarMeasurement();
				else
					PerformNormalColorbarMeasurement();

				DisableMeasurements();

				if (_errorBroadcaster.HasErrors() == false)
				{
					if (FireMeasurementVerifiersEvent())
					{
						FireMeasurementFinishedEvent();
						_measurementWasSuccess = true;
					}
					else
						FireAbortEvent();
				}
				else
					FireAbortEvent();
			}
			catch (Exception ex)
			{
				_errorAdder.AddUserError(new UserError(ex.Message, ex.StackTrace));
			}
			finally	// always signal at end
			{
				// Errors are sampled before broadcasting because post-measurement listeners are
				// started only when none existed at this point.
				bool bUIErrOccur = _errorBroadcaster.HasErrors();
				_errorBroadcaster.BroadcastErrors(true);
				EnableMeasurements();

				if (!bUIErrOccur)
					ThreadUtilityLocalCulture.CreateAndStartThread(new ThreadStart(FirePostMeasurement), "PostMeasurement Thread", CultureManager.Culture);
			}
		}

		private bool IsAllowedToMeasure()
		{
			return _isMeasureable;
		}

		private void EnableMeasurements()
		{
			_isMeasureable = true;
		}
		
		private void DisableMeasurements()
		{
			_isMeasureable = false;
		}

		private void PerformSolidColorbarMeasurement()
		{
			Byte[] command = _cbrBuilder.BuildSolidCapricornColorbarMeasurementCommand();
			// The expected reply size comes from the calculator, unlike the normal path's fixed
			// size; 120000 is passed as the timeout value.
			var receiveBufferLength = _solidColorbarReceiveBufferCalculator.GetExpectedReceiveBufferSizeBytes();
			var result = _instrumentWrapper.SendAndReceive(command, receiveBufferLength, 120000);
			var error = _errorChecker.GetError(result);
			if (error != null)
			{
				_errorAdder.AddUserError(new UserError(error.Message, error.Details));
				// A failed exchange skips result handling, so the handler never sees a response
				// the checker rejected.
				return;
			}

			if (!_solidColorbarResultHandler.HandleMeasurementResults(result.Response))
			{
				var message = _solidColorbarResultHandler.GetHandleMeasurementResultsError();
				var details = _solidColorbarResultHandler.GetHandleMeasurementResultsDetailError();
				_errorAdder.AddUserError(new UserError(message, details));
			}
		}

		private void PerformNormalColorbarMeasurement()
		{
			Byte[] command = _cbrBuilder.BuildCBR(_isRecognitionScan, true).GetCommandStream();
			// Fixed 262144-byte (256 KiB) reply size; on this path the reply is only checked for
			// errors, with no result handler.
			var result = _instrumentWrapper.SendAndReceive(command, 262144, 120000);
			var error = _errorChecker.GetError(result);
			if (error != null)
				_errorAdder.AddUserError(new UserError(error.Message, error.Details));
		}

		private bool FireMeasurementVerifiersEvent()
		{
			if (MeasurementVerifiers != null)
			{
				// Verifiers run in subscription order; the first one returning false stops the
				// rest and makes the measurement count as aborted. With none subscribed the result
				// is true.
				foreach (PostMeasurementVerifierDelegate delegatem in MeasurementVerifiers.GetInvocationList())
				{
					if (!delegatem())
					{
						return false;
					}
				}
			}
			return true;
		}

		private void FireAbortEvent()
		{
			// Copied to a local so an unsubscribe on another thread between the null check and the
			// call cannot leave a null to invoke.
			var abortListeners = AbortListenersEvent;
			if (abortListeners != null)
				abortListeners();
		}

		private void FireMeasurementFinishedEvent()
		{
			var finishListeners = _finishListeners;
			if (finishListeners != null)
				finishListeners();
		}

		private void FirePostMeasurement()
		{
			try
			{
				var postListeners = _postListeners;
				if (postListeners != null)
					postListeners(_measurementWasSuccess);
			}
			catch (Exception e)
			{
				_errorAdder.AddUserError(new UserError(e.Message, e.StackTrace));

				if (_errorBroadcaster.HasErrors())
				{
					//We need to clear the errors, since the post currently happens on background thread.
					_errorBroadcaster.BroadcastErrors(false);
				}
			}
		}

	}
}
